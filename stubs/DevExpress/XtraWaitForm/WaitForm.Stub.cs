// Stand-in for the editor suite's wait form (DevExpress.XtraWaitForm.WaitForm), its splash-screen
// settings (DevExpress.XtraSplashScreen), the form shadow, and the Win32 window functions the
// show-mode strategies call (DevExpress.Utils.Drawing.Helpers.NativeMethods). Mono has no user32,
// so the window functions answer from WinForms' own windows: the active form is the foreground
// window, and z-order changes are not made (SetWindowPos does nothing).
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.FormShadow;
using DevExpress.XtraSplashScreen;

namespace DevExpress.XtraSplashScreen {
    public enum ShowFormOnTopMode { Default, AboveParent, AboveAll, ObsoleteAboveParent }
    public static partial class SplashScreenManager {
        public static bool ActivateParentOnWaitFormClosing { get; set; } = true;
    }
}

namespace DevExpress.Utils.FormShadow {
    public partial class FormShadow {
        public virtual void UpdateZOrder(IntPtr insertAfter) { }
    }
}

namespace DevExpress.XtraWaitForm {
    public partial class WaitForm : Form {
        public ShowFormOnTopMode ShowOnTopMode { get; set; }
        public WaitFormProperties Properties { get; } = new WaitFormProperties();
        public FormShadow FormShadow { get; set; }
    }
    public partial class WaitFormProperties {
        public Form ParentForm { get; set; }
        public IntPtr ParentHandle { get { return ParentForm != null && ParentForm.IsHandleCreated ? ParentForm.Handle : IntPtr.Zero; } }
    }
}

namespace DevExpress.Utils.Drawing.Helpers {
    public static partial class NativeMethods {
        public static bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, int flags) { return true; }
        public static bool GetWindowRect(IntPtr hWnd, ref RECT rect) {
            Control control = Control.FromHandle(hWnd);
            if(control == null) return false;
            Rectangle bounds = control.Parent == null ? control.Bounds : control.RectangleToScreen(control.ClientRectangle);
            rect = new RECT { Left = bounds.Left, Top = bounds.Top, Right = bounds.Right, Bottom = bounds.Bottom };
            return true;
        }
        public static IntPtr GetForegroundWindow() { Form form = Form.ActiveForm; return form != null ? form.Handle : IntPtr.Zero; }
        public static IntPtr GetWindow(IntPtr hWnd, int command) { return IntPtr.Zero; }
        public static long GetWindowLong(IntPtr hWnd, int index) { return 0; }
        public static bool IsWindowVisible(IntPtr hWnd) { Control control = Control.FromHandle(hWnd); return control != null && control.Visible; }
    }
}
