/*
 * Picks and runs one of three strategies that keep a wait form in the right z-order relative to
 * its parent form. Create turns the form's ShowOnTopMode into a strategy: an MDI container parent
 * with Default mode is treated as ObsoleteAboveParent, and any other unmatched mode gives null.
 * The caller then calls Run. Dispose unhooks events, stops timers and clears the shared Form
 * reference. The nested Utils class wraps Win32 calls for z-order, window rectangles, style checks
 * and walking the windows above a handle.
 */
using DevExpress.Utils;
using DevExpress.Utils.FormShadow;
using DevExpress.Utils.Svg;
using DevExpress.Utils.Drawing.Helpers;
using DevExpress.XtraSplashScreen;
using System;
using System.Drawing;
using System.Linq;
using System.Reflection.Emit;
using System.Security;
using System.Windows.Forms;
using ImageAttributes = System.Drawing.Imaging.ImageAttributes;

namespace DevExpress.XtraWaitForm {
	#region WaitFormShowModeSupportStrategy
	public abstract class WaitFormShowModeSupportStrategyBase : IDisposable {
		abstract public void Run();
		protected WaitFormShowModeSupportStrategyBase(WaitForm form) { 
			Form = form;
		}
		~WaitFormShowModeSupportStrategyBase() {
			Dispose(false);
		}
		/// <summary>
		/// Default and AboveParent both map to the default strategy, AboveAll to the topmost
		/// strategy, and ObsoleteAboveParent to the classic one. For example, Default mode with an
		/// MDI container parent yields the classic strategy.
		/// </summary>
		public static WaitFormShowModeSupportStrategyBase Create(WaitForm form) {
			ShowFormOnTopMode mode = CoerceShowFormOnTopMode(form);
			if(IsDefaultMode(mode))
				return new WaitFormDefaultShowModeSupportStrategy(form);
			if(mode == ShowFormOnTopMode.AboveAll)
				return new WaitFormAboveAllShowModeSupportStrategy(form);
			if(mode == ShowFormOnTopMode.ObsoleteAboveParent)
				return new WaitFormAboveAllClassicShowModeSupportStrategy(form);
			return null;
			// Only the Default mode is coerced, so an explicit mode on an MDI parent is kept as
			// set.
			ShowFormOnTopMode CoerceShowFormOnTopMode(WaitForm form) {
				ShowFormOnTopMode mode = form.ShowOnTopMode;
				Form? parentForm = form.Properties.ParentForm;
				if(parentForm != null && parentForm.IsMdiContainer && form.ShowOnTopMode == ShowFormOnTopMode.Default)
					mode = ShowFormOnTopMode.ObsoleteAboveParent;
				return mode;
			}
			bool IsDefaultMode(ShowFormOnTopMode mode) => mode == ShowFormOnTopMode.Default || mode == ShowFormOnTopMode.AboveParent;
		}
		protected WaitForm Form { get; private set; }
		protected Form? ParentForm => Form.Properties.ParentForm;
		/// <summary>
		/// A form without a Site is never treated as being in design mode.
		/// </summary>
		protected bool DesignMode => Form.Site == null ? false : Form.Site.DesignMode;
		/// <summary>
		/// Handle creation is checked because the strategies send native calls to the parent's
		/// window.
		/// </summary>
		protected bool IsParentReady {
			get {
				if(Form == null) return false;
				var parentForm = Form.Properties.ParentForm;
				return parentForm != null && parentForm.IsHandleCreated;
			}
		}
		protected IntPtr ParentHandle => Form.Properties.ParentHandle;
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Clears Form, so overrides must unhook handlers before calling this base.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			Form = null;
		}
		#region Support
		protected static class Utils {
			internal const int SWP_NOSIZE = 0x0001;
			internal const int SWP_NOMOVE = 0x0002;
			internal const int SWP_NOACTIVATE = 0x0010;
			internal const int SWP_NOOWNERZORDER = 0x0200;
			const int GWL_STYLE = -16;
			const long WS_DLGFRAME = 0x400000L;
			const int GW_HWNDPREV = 3;
			/// <summary>
			/// On the UI thread the action runs at once; otherwise it is posted with BeginInvoke,
			/// so the caller cannot assume it has finished.
			/// </summary>
			internal static void SafeInvoke(Control control, Action action) {
				if(!control.InvokeRequired)
					action.Invoke();
				else
					control.BeginInvoke(action);
			}
			/// <summary>
			/// SetWindowPos places hWnd directly behind hWndInsertAfter. The flags keep its size
			/// and position and do not activate it.
			/// </summary>
			internal static void SetZOrder(IntPtr hWnd, IntPtr hWndInsertAfter) =>
				NativeMethods.SetWindowPos(hWnd, hWndInsertAfter, 0, 0, 0, 0, SWP_NOSIZE | SWP_NOMOVE | SWP_NOACTIVATE);
			internal static void SetZOrder(IntPtr hWnd, IntPtr hWndInsertAfter, int flags) {
				NativeMethods.SetWindowPos(hWnd, hWndInsertAfter, 0, 0, 0, 0, flags);
			}
			internal static bool HasHiddenOwnedForm(IntPtr handle) {
				Form? form = Control.FromHandle(handle) as Form;
				return form != null && HasHiddenOwnedForm(form);
			}
			/// <summary>
			/// Looks for an owned form that is visible but has opacity of about zero. Any exception
			/// while reading owned forms yields false.
			/// </summary>
			internal static bool HasHiddenOwnedForm(Form form) {
				Form[] ownedForms = form.OwnedForms;
				bool result = false;
				try {
					result = Array.Exists(ownedForms, x => x.Visible && AreEqual(x.Opacity, 0));
				} catch { }
				return result;
			}
			/// <summary>
			/// Opacity is a double, so a tolerance of 0.0001 is used instead of an exact
			/// comparison.
			/// </summary>
			static bool AreEqual(double x, double y) => Math.Abs(x - y) <= 0.0001;
			internal static Rectangle GetWindowRect(IntPtr hwnd) {
				NativeMethods.RECT r;
				r = new NativeMethods.RECT();
				NativeMethods.GetWindowRect(hwnd, ref r);
				return r.ToRectangle();
			}
			internal static void DoSetTopMost(Form? form, bool value) {
				if(form != null && form.TopMost != value)
					form.TopMost = value;
			}
			internal static bool IsRegularWindow(IntPtr handle) =>
				(NativeMethods.GetWindowLong(handle, GWL_STYLE) & WS_DLGFRAME) != 0L;
			[SecuritySafeCritical]
			internal static IntPtr GetOverlappedWindow(IntPtr handle, Func<IntPtr, bool> searchCondition) {
				IntPtr foregroundWindow = NativeMethods.GetForegroundWindow();
				if(foregroundWindow == IntPtr.Zero)
					return IntPtr.Zero;
				for(IntPtr h = NativeMethods.GetWindow(handle, GW_HWNDPREV); (h != IntPtr.Zero); h = NativeMethods.GetWindow(h, GW_HWNDPREV)) {
					if(handle == h)
						return IntPtr.Zero;
					if(searchCondition(h))
						return h;
				}
				return IntPtr.Zero;
			}
		}
		#endregion Support
	}
	#endregion WaitFormShowModeSupportStrategy
	#region WaitFormAboveAllShowMode
	class WaitFormAboveAllShowModeSupportStrategy : WaitFormShowModeSupportStrategyBase {
		public WaitFormAboveAllShowModeSupportStrategy(WaitForm form) : base(form) {
		}
		/// <summary>
		/// Outside design mode this makes the wait form TopMost and does nothing more.
		/// </summary>
		public override void Run() {
			if(DesignMode) return;
			Utils.DoSetTopMost(Form, true);
		}
	}
	#endregion

	#region WaitFormDefaultShowMode
	class WaitFormDefaultShowModeSupportStrategy : WaitFormShowModeSupportStrategyBase {
		/// <summary>
		/// Coalesces z-order requests: only the increment from zero posts a call, and SetZOrder
		/// resets the counter once the posted call has run.
		/// </summary>
		int setZOrderQueued = 0;
		/// <summary>
		/// Set to false while no form of the application is active, so the wait form is activated
		/// again once one is.
		/// </summary>
		bool shouldUpdateZOrder = true;
		public WaitFormDefaultShowModeSupportStrategy(WaitForm form) : base(form) {
			Form.Deactivate += OnDeactivate;
		}
		/// <summary>
		/// Needs a created parent handle. Afterwards the timer re-applies the z-order every 200 ms.
		/// </summary>
		public override void Run() {
			if(DesignMode) return;
			if(!IsParentReady || Form.Properties.ParentHandle == IntPtr.Zero) return;
			Timer = CreateParentWatchTimer();
			Timer.Start();
		}
		protected Timer? Timer { get; private set; }
		#region GetZOrder
		void OnDeactivate(object? sender, EventArgs e) {
			if(!IsParentReady || ParentHandle == IntPtr.Zero) return;
			QueueSetZOrder(ParentForm);
		}	   
		#endregion GetZOrder
		#region ParentForm
		protected virtual Timer CreateParentWatchTimer() {
			Timer timer = new Timer();
			timer.Interval = 200;
			timer.Tick += OnParentWatchTimerTick;
			return timer;
		}
		/// <summary>
		/// If no application form is active, it only records that fact. On the next tick with an
		/// active form, it first activates the wait form if the flag was false, then queues a
		/// z-order update.
		/// </summary>
		protected virtual void OnParentWatchTimerTick(object? sender, EventArgs e) {
			if(!IsParentReady || Timer == null) return;
			if(System.Windows.Forms.Form.ActiveForm == null) {
				shouldUpdateZOrder = false;
				return;
			}
			if(!shouldUpdateZOrder)
				Form.Activate();
			shouldUpdateZOrder = true;
			if(shouldUpdateZOrder)
				QueueSetZOrder(ParentForm);
		}
		/// <summary>
		/// Does nothing unless SplashScreenManager.ActivateParentOnWaitFormClosing is set. The
		/// update is posted to the parent's UI thread.
		/// </summary>
		void QueueSetZOrder(Form? parentForm) {
			if(parentForm == null || Form == null || !SplashScreenManager.ActivateParentOnWaitFormClosing) return;
			if(parentForm.IsHandleCreated) {
				if(setZOrderQueued++ == 0)
					parentForm.BeginInvoke(new Action<IntPtr, IntPtr>(SetZOrder), ParentHandle, Form.Handle);
			}
		}
		/// <summary>
		/// Puts the parent window directly behind the wait form. The shadow is then re-stacked, and
		/// shadow errors are ignored.
		/// </summary>
		void SetZOrder(IntPtr bottom, IntPtr top) {
			SetZOrderCore(bottom, top);
			var shadow = Form?.FormShadow;
			if(shadow != null) {
				try {
					shadow.UpdateZOrder(bottom);
				} catch { }
			}
			setZOrderQueued = 0;
		}
		static void SetZOrderCore(IntPtr bottom, IntPtr top) {
			Utils.SetZOrder(bottom, top, CalculateFlags(bottom));
		}
		/// <summary>
		/// The base flags are 0x13. When a visible owned form with zero opacity exists, 0x200 is
		/// added to give 0x213, so owned windows are not moved along with the window.
		/// </summary>
		static int CalculateFlags(IntPtr hwnd) {
			int flags = Utils.SWP_NOSIZE | Utils.SWP_NOMOVE | Utils.SWP_NOACTIVATE;
			if(Utils.HasHiddenOwnedForm(hwnd))
				flags |= Utils.SWP_NOOWNERZORDER;
			return flags;
		}
		#endregion ParentForm
		/// <summary>
		/// Unhooks Deactivate and disposes the timer before the base call clears Form.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing) {
				if(Form != null)
					Form.Deactivate -= OnDeactivate;
				if(Timer != null) {
					Timer.Dispose();
					Timer = null;
				}
			}
			base.Dispose(disposing);
			
		}
	}
	#endregion WaitFormDefaultShowMode
	#region WaitFormAboveAllClassicShowModeSupportStrategy
	class WaitFormAboveAllClassicShowModeSupportStrategy : WaitFormShowModeSupportStrategyBase {
		public WaitFormAboveAllClassicShowModeSupportStrategy(WaitForm form) : base(form) {
		}
		/// <summary>
		/// Only subscribes and positions the form when the parent's handle exists.
		/// </summary>
		public override void Run() {
			if(DesignMode || !IsParentReady) return;
			SubscribeEvents();
			EnsureFormZOrder();
		}
		/// <summary>
		/// Runs only when no application form is active. The wait form is placed behind the first
		/// overlapping window found.
		/// </summary>
		void EnsureFormZOrder() {
			if(!IsTopMostNeeded && IsParentReady) {
				IntPtr overlappedForm = GetOverlappedForm();
				if(overlappedForm != IntPtr.Zero)
					Utils.SetZOrder(Form.Handle, overlappedForm);
				else CheckZOrder();
			}
		}
		/// <summary>
		/// Activation changes on either form re-evaluate the state on the wait form's thread. The
		/// wait form is TopMost while any application form is active, and otherwise is placed back
		/// into the normal z-order.
		/// </summary>
		void OnFormStateChanged(object? sender, EventArgs e) {
			if(!IsParentReady)
				return;
			Utils.SafeInvoke(Form, () => {
				if(IsParentReady) {
					Utils.DoSetTopMost(Form, IsTopMostNeeded);
					if(!IsTopMostNeeded)
						CheckZOrder();
				}
			});
		}
		/// <summary>
		/// Puts both the parent and the wait form behind the overlapping window.
		/// </summary>
		void CheckZOrder() {
			IntPtr overlappedForm = GetOverlappedForm();
			if(overlappedForm != IntPtr.Zero) {
				Utils.SetZOrder(ParentHandle, overlappedForm);
				Utils.SetZOrder(Form.Handle, overlappedForm);
			}
		}
		/// <summary>
		/// Matches a window above the parent, other than the wait form, that is visible, has the
		/// WS_DLGFRAME style, and whose rectangle intersects the wait form's bounds.
		/// </summary>
		IntPtr GetOverlappedForm() {
			return Utils.GetOverlappedWindow(ParentHandle, x => {
				if(x == Form.Handle || !NativeMethods.IsWindowVisible(x) || !Utils.IsRegularWindow(x))
					return false;
				Rectangle r = Utils.GetWindowRect(x);
				return Rectangle.Intersect(r, Form.Bounds) != Rectangle.Empty;
			});
		}
		/// <summary>
		/// Both the wait form and the parent are watched, so activating either one re-evaluates the
		/// state.
		/// </summary>
		protected void SubscribeEvents() {
			Form.Activated += OnFormStateChanged;
			Form.Deactivate += OnFormStateChanged;
			var parentForm = ParentForm;
			if(parentForm != null) {
				parentForm.Activated += OnFormStateChanged;
				parentForm.Deactivate += OnFormStateChanged;
			}
		}
		/// <summary>
		/// Returns early if Dispose has already cleared Form.
		/// </summary>
		protected void UnsubscribeEvents() {
			if(Form == null) return;
			Form.Activated -= OnFormStateChanged;
			Form.Deactivate -= OnFormStateChanged;
			var parentForm = ParentForm;
			if(parentForm != null) {
				parentForm.Activated -= OnFormStateChanged;
				parentForm.Deactivate -= OnFormStateChanged;
			}
		}
		protected override void Dispose(bool disposing) {
			if(disposing) UnsubscribeEvents();
			base.Dispose(disposing);
		}
		/// <summary>
		/// True whenever any form of this application is active.
		/// </summary>
		bool IsTopMostNeeded => System.Windows.Forms.Form.ActiveForm != null;
	}
	#endregion
}
