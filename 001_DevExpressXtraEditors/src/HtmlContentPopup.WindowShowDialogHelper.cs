/*
 * Runs an HtmlContentWindow as a modal dialog without a form. Other windows of the thread are
 * disabled, and a private message loop pumps messages until the window hides or asks for a delayed
 * close. The earlier state is then restored; the list of disabled windows lives for one ShowDialog
 * call.
 */
namespace DevExpress.XtraEditors {
    using System;
    using System.Collections.Generic;

    public partial class HtmlContentPopup {
        [DXHelpExclude(true)]
        sealed class WindowShowDialogHelper {
            const int WM_CANCELMODE = 0x001F;
            const int PM_REMOVE = 0x0001;
            /// <summary>
            /// Handles of the windows this helper disabled, so exactly those are enabled again.
            /// </summary>
            readonly List<IntPtr> DisableWindows; 
            readonly HtmlContentPopup.HtmlContentWindow Owner;
            public WindowShowDialogHelper(HtmlContentPopup.HtmlContentWindow window) {
                this.Owner = window;
                DisableWindows = new List<IntPtr>();
            }
            /// <summary>
            /// Callback for EnumThreadWindows: disables each visible, enabled window except the
            /// popup and records it, returning true so enumeration continues. Windows that were
            /// already disabled are not recorded, so they stay disabled afterwards.
            /// </summary>
            bool DisableWindow(IntPtr hWnd, IntPtr lparam) {
                if(hWnd != Owner.Handle && Utils.Drawing.Helpers.NativeMethods.IsWindowVisible(hWnd) && Utils.Drawing.Helpers.NativeMethods.IsWindowEnabled(hWnd)) {
                    DisableWindows.Add(hWnd);
                    Utils.Drawing.Helpers.NativeMethods.EnableWindow(hWnd, false);
                }
                return true;
            }
            public void ShowDialog(Action showAction) {
                var prevCapt = Utils.Drawing.Helpers.NativeMethods.GetCapture();
                // A window holding mouse capture gets WM_CANCELMODE, and the capture is released
                // before the popup appears.
                if(prevCapt != IntPtr.Zero) {
                    Utils.Drawing.Helpers.NativeMethods.SendMessage(prevCapt, WM_CANCELMODE, IntPtr.Zero, IntPtr.Zero);
                    Utils.Drawing.Helpers.NativeMethods.ReleaseCapture();
                }
                var activeWnd = Utils.Drawing.Helpers.NativeMethods.GetActiveWindow();
                var focusWnd = Utils.Drawing.Helpers.NativeMethods.GetFocus();
                showAction();
                // Windows are disabled only after the popup is shown, and the popup's own handle
                // is excluded.
                Utils.Drawing.Helpers.NativeMethods.EnumThreadWindows(Utils.Drawing.Helpers.NativeMethods.GetCurrentThreadId(), new DevExpress.Utils.Drawing.Helpers.NativeMethods.EnumWindowsProc(DisableWindow), (IntPtr)0);
                try {
                    var window = Owner.Handle;
                    Utils.Drawing.Helpers.NativeMethods.SetActiveWindow(window);
                    Utils.Drawing.Helpers.NativeMethods.SetFocus(window);
                    RunMessageLoop();
                    // After the loop, the recorded windows are re-enabled, the delayed close runs,
                    // and the earlier active and focused windows are restored, in that order;
                    // exceptions in this block are swallowed.
                    foreach(var disableWnd in DisableWindows) Utils.Drawing.Helpers.NativeMethods.EnableWindow(disableWnd, true);
                    if(Owner.IsWindowClosingDelayed) Owner.CloseCore();
                    if(activeWnd != IntPtr.Zero) Utils.Drawing.Helpers.NativeMethods.SetActiveWindow(activeWnd);
                    if(focusWnd != IntPtr.Zero) Utils.Drawing.Helpers.NativeMethods.SetFocus(focusWnd);
                } catch { ; }
                DisableWindows.Clear();
            }
            void RunMessageLoop() {
                Utils.Drawing.Helpers.NativeMethods.NativeMessage msg = new Utils.Drawing.Helpers.NativeMethods.NativeMessage();
                try {
                    while(true) {
                        if(Utils.Drawing.Helpers.NativeMethods.PeekMessage(ref msg, IntPtr.Zero, 0, 0, PM_REMOVE)) {
                            Utils.Drawing.Helpers.NativeMethods.TranslateMessage(ref msg);
                            Utils.Drawing.Helpers.NativeMethods.DispatchMessage(ref msg);
                            // The exit condition is checked after each dispatched message and
                            // before waiting, so the loop ends as soon as the window is hidden or
                            // a delayed close is flagged; WaitMessage blocks until a new message
                            // arrives.
                            if(!Owner.IsVisible || Owner.IsWindowClosingDelayed) break;
                        }
                        else {
                            if(!Owner.IsVisible || Owner.IsWindowClosingDelayed) break;
                            Utils.Drawing.Helpers.NativeMethods.WaitMessage();
                        }
                    }
                } catch { ; }
            }
        }
    }
}
