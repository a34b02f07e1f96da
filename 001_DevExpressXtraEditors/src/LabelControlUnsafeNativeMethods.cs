/*
 * Two Win32 helpers for LabelControl: a SetWindowLong that picks its entry point by pointer size,
 * and a WM_CHANGEUISTATE message to the label's parent about focus cues.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Native;

namespace DevExpress.XtraEditors {
	#region LabelControlUnsafeNativeMethods
	static class LabelControlUnsafeNativeMethods {
		public static IntPtr SetWindowLong(HandleRef hWnd, int nIndex, HandleRef dwNewLong) {
// An IntPtr.Size of 4 means a 32-bit process, so the 32-bit entry point is called.
if (IntPtr.Size == 4)
 return EditorsNativeMethods.SetWindowLongPtr32(hWnd, nIndex, dwNewLong); else return EditorsNativeMethods.SetWindowLongPtr64(hWnd, nIndex, dwNewLong);
		}
		public static void UpdateParentUICuesState(LabelControl label) {
			const int WM_CHANGEUISTATE = 0x0127;
			const int UIS_INITIALIZE = 3;
			const int UISF_HIDEFOCUS = 0x1;
			int lParam = UIS_INITIALIZE << 16 | UISF_HIDEFOCUS;
			// With no parent, or no parent handle, nothing is sent; reading Handle would otherwise
			// create the handle.
			if(label.Parent == null || !label.Parent.IsHandleCreated) return;
			EditorsNativeMethods.SendMessage(new HandleRef(label.Parent, label.Parent.Handle), WM_CHANGEUISTATE, new IntPtr(lParam), IntPtr.Zero);
		}
	}
	#endregion
}
