/*
 * Implements the layered popup window that renders an HTML-CSS template for an HtmlContentPopup,
 * together with its layout calculator, input handler and HTML context. The window's constructor
 * creates one ContentPresenterData, one HtmlContentWindowViewInfo, one HtmlContentWindowHandler
 * and one ContentWindowHtmlContext, in that order. Raw mouse messages go from WndProc to the
 * handler, which forwards them with the root element to the context. The context raises the
 * popup's element events and then either marks the view info dirty or repaints. Each paint first
 * calls ViewInfo.Calculate, which builds and caches the root element, and then draws through
 * DirectX or a GDI+ back buffer; Show and ShowDialog share ShowCore, and a modal window's close
 * waits until the dialog loop ends.
 */
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.DirectXPaint;
using DevExpress.Utils.DirectXPaint.DirectComposition;
using DevExpress.Utils.DPI;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Extensions;
using DevExpress.Utils.Html;
using DevExpress.Utils.Html.Base;
using DevExpress.Utils.Html.Internal;
using DevExpress.Utils.Text;
using DevExpress.XtraEditors.Helpers;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
#pragma warning disable 612
namespace DevExpress.XtraEditors {
    public partial class HtmlContentPopup {
        [DXHelpExclude(true)]
        public partial class HtmlContentWindow : DirectXLayeredWindow, IHtmlContentControl, IDxHtmlClient, ISupportLookAndFeel {
            #region Properties
            /// <summary>
            /// When true, the template renders field names in place of bound display text, and
            /// bound images resolve to null, so no row data is read for them.
            /// </summary>
            [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public bool IsTemplateEditing { get; set; }
            protected internal ScaleHelper ScaleDpiCore { get { return ScaleDpi; } }
            /// <summary>
            /// ShowCore activates the window right after showing it only while this returns true;
            /// derived windows can return false to show without taking the foreground.
            /// </summary>
            protected virtual bool ShouldActivateOnShown { get { return true; } }
            protected internal Control GetOwnerControl() {
                return CheckOwner();
            }
            #endregion

            #region IDxHtmlClient
            /// <summary>
            /// Reads the field from the current row of Data; the requesting element is not used.
            /// </summary>
            object IDxHtmlClient.GetValue(string fieldName, DxHtmlElementBase element) {
                return Data.GetRowValue(fieldName);
            }

            /// <summary>
            /// One instance is reused for every display-text request, so its values are overwritten
            /// on each call and a handler that keeps it will see later values.
            /// </summary>
            readonly HtmlContentCustomDisplayTextEventArgs args = new HtmlContentCustomDisplayTextEventArgs();
            /// <summary>
            /// Gets the formatted text and raw value for the field, lets CustomDisplayText handlers
            /// change them, and returns whatever DisplayText holds afterwards; without handlers
            /// this is the text from Data. In template editing the field name itself is returned
            /// and no data is read.
            /// </summary>
            string IDxHtmlClient.GetDisplayValue(string fieldName, DxHtmlElementBase element) {
                if(IsTemplateEditing) return fieldName;
                object value;
                string displayText = Data.GetRowValueDisplayText(fieldName, out value);
                args.SetArgs(fieldName, value, displayText);
                Popup.RaiseCustomDisplayText(args);
                return args.DisplayText;
            }
            /// <summary>
            /// With field set, imageId names a data field and its row value is returned as the
            /// image (null while editing the template); otherwise imageId is looked up in the
            /// popup's HtmlImages.
            /// </summary>
            object IDxHtmlClient.GetImage(string imageId, bool field, DxHtmlElementBase element) {
                if(field) return IsTemplateEditing ? null : Data.GetRowValue(imageId);
                return HtmlImageCollectionHelper.GetImageObject(Popup.HtmlImages, imageId);
            }
            DxHtmlRootElement IDxHtmlClient.Element {
                get { return ViewInfo.Root; }
            }
            #endregion

            #region ISupportLookAndFeel
            /// <summary>
            /// Uses the container control's look and feel only when the container supports it and
            /// is not set to the default; in every other case, including a null container, the
            /// application-wide default is used.
            /// </summary>
            public UserLookAndFeel LookAndFeel {
                get {
                    ISupportLookAndFeel feel = Popup.ContainerControl as ISupportLookAndFeel;
                    UserLookAndFeel laf = feel == null ? null : feel.LookAndFeel;
                    if(laf != null && !laf.UseDefaultLookAndFeel) return laf.ActiveLookAndFeel;
                    return UserLookAndFeel.Default;
                }
            }
            bool ISupportLookAndFeel.IgnoreChildren { get { return true; } }
            #endregion

            #region IHtmlContentControl
            bool IHtmlContentControl.AutoScroll { get { return true; } }
            AppearanceObject IHtmlContentControl.Appearance { get { return Popup.Appearance; } }
            AppearanceDefault defaultAppearance = new AppearanceDefault();
            AppearanceDefault IHtmlContentControl.DefaultAppearance {
                get { return defaultAppearance; }
            }
            ScaleHelper IHtmlContentControl.ScaleDPI { get { return ScaleDpi; } }
            /// <summary>
            /// Returns false when the popup has no container control; otherwise the container's
            /// right-to-left setting decides.
            /// </summary>
            bool IHtmlContentControl.IsRightToLeft { get { return Popup.ContainerControl != null && WindowsFormsSettings.GetIsRightToLeft(Popup.ContainerControl); } }
            bool IHtmlContentControl.IsDesignMode { get { return Popup.IsDesignMode; } }
            string IHtmlContentControl.Template { get { return Popup.HtmlTemplate.Template; } }
            string IHtmlContentControl.Styles { get { return Popup.HtmlTemplate.Styles; } }
            /// <summary>
            /// Created once by the constructor and returned as the IHtmlContentControl context; the
            /// view info builds the root element through it.
            /// </summary>
            DxHtmlContext contextCore;
            DxHtmlContext IHtmlContentControl.Context { get { return contextCore; } }
            BindingContext IHtmlContentControl.BindingContext { get { return Popup.BindingContext; } }
            ContentPresenterData IHtmlContentControl.Data { get { return Data; } }
            Cursor IHtmlContentControl.Cursor {
                get {
                    return Cursor;
                }
                set {
                    Cursor = value;
                }
            }
            /// <summary>
            /// Reads and writes the process-wide Cursor.Current, so the cursor the HTML context
            /// sets is not stored on this window.
            /// </summary>
            internal Cursor Cursor {
                get { return Cursor.Current; }
                set { Cursor.Current = value; }
            }
            HtmlContentControlScrollInfo IHtmlContentControl.ScrollInfo { get { return null; } }
            bool IHtmlContentControl.Enabled { get { return true; } }
            /// <summary>
            /// Both of these overloads ignore their rectangle and recalculate arguments: they ask
            /// the root, if one exists, for an Update layout pass and then repaint the whole
            /// window.
            /// </summary>
            void IHtmlContentControl.Invalidate(Rectangle rect, bool recalculate) {
                if(ViewInfo.Root != null) ViewInfo.Root.LayoutChanged(DxHtmlLayoutChangeActions.Update);
                Invalidate();
            }
            void IHtmlContentControl.Invalidate(bool recalculate) {
                if(ViewInfo.Root != null) ViewInfo.Root.LayoutChanged(DxHtmlLayoutChangeActions.Update);
                Invalidate();
            }
            /// <summary>
            /// Unlike the other two overloads, this one passes the caller's change flags to the
            /// root.
            /// </summary>
            void IHtmlContentControl.Invalidate(DxHtmlLayoutChangeActions changes) {
                if(ViewInfo.Root != null) ViewInfo.Root.LayoutChanged(changes);
                Invalidate();
            }
            #endregion

            /// <summary>
            /// Created on first use by ShowDialogHelper and then kept for later modal shows.
            /// </summary>
            HtmlContentPopup.WindowShowDialogHelper showDialogHelper;
            /// <summary>
            /// Counts ShowDialog calls in progress; above zero the window counts as modal, which
            /// changes how Close, deactivation and hiding behave.
            /// </summary>
            int modalLock;
            /// <summary>
            /// Set by Close while the window is modal; the dialog loop stops when it is set, the
            /// helper then calls CloseCore, and CloseCore clears it again.
            /// </summary>
            internal bool IsWindowClosingDelayed;
            /// <summary>
            /// Becomes true on the first ShowCore; until then UpdateCore does nothing and
            /// UpdateDataSource never reports a change.
            /// </summary>
            bool WasShown;
            /// <summary>
            /// Cleared only by DisableDirectXPaint and never set back, so once DirectX is found
            /// unavailable this window keeps using GDI+ painting.
            /// </summary>
            bool allowUseDirectXPaint = true;
            const int WS_EX_NOREDIRECTIONBITMAP = 0x00200000;
            const int WM_ACTIVATE = 0x0006;
            const int WM_MOUSEMOVE = 0x0200;
            const int WM_LBUTTONDOWN = 0x0201;
            const int WM_LBUTTONUP = 0x0202;
            const int WM_LBUTTONDBLCLK = 0x0203;
            const int WM_RBUTTONDOWN = 0x0204;
            const int WM_RBUTTONUP = 0x0205;
            const int WM_RBUTTONDBLCLK = 0x0206;
            const int WM_MBUTTONDOWN = 0x0207;
            const int WM_MBUTTONUP = 0x0208;
            const int WM_MOUSELEAVE = 0x02A3;

            #region Initialization & Destruction
            /// <summary>
            /// Builds the presenter data, view info, handler and HTML context, each bound to this
            /// window; the 100×100 size is a starting size that ShowCore replaces with the
            /// requested bounds.
            /// </summary>
            public HtmlContentWindow(HtmlContentPopup owner) {
                Popup = owner;
                Data = CreateContentPresenterData();
                ViewInfo = CreateViewInfo();
                Handler = CreateHandler();
                contextCore = CreateHtmlContext();
                Size = new Size(100, 100);
            }
            /// <summary>
            /// Releases the bound data and the root element, and detaches and disposes the
            /// auto-hide timer before base disposal; the timer is null when auto-hiding was never
            /// used.
            /// </summary>
            protected override void OnDisposing() {
                Data.ReleaseData();
                if(ViewInfo.Root != null) ViewInfo.Root.Release();
                if(autoHideTimer != null) {
                    autoHideTimer.Tick -= OnAutoHide;
                    autoHideTimer.Dispose();
                }
                autoHideTimer = null;
                base.OnDisposing();
            }
            protected virtual ContentPresenterData CreateContentPresenterData() {
                return new ContentPresenterData(this);
            }
            protected virtual HtmlContentWindowViewInfo CreateViewInfo() {
                return new HtmlContentWindowViewInfo(this);
            }
            protected virtual HtmlContentWindowHandler CreateHandler() {
                return new HtmlContentWindowHandler(this);
            }
            protected virtual ContentWindowHtmlContext CreateHtmlContext() {
                return new ContentWindowHtmlContext(this);
            }
            #endregion

            #region WndProc
            /// <summary>
            /// Translates raw mouse messages into MouseEventArgs for the handler; every message,
            /// handled or not, is still passed to the base WndProc afterwards.
            /// </summary>
            protected override void WndProc(ref Message m) {
                switch(m.Msg) {
                    case WM_LBUTTONDOWN:
                        Handler.OnMouseDown(GetMouseEventArgs(m, MouseButtons.Left));
                        break;
                    case WM_RBUTTONDOWN:
                        Handler.OnMouseDown(GetMouseEventArgs(m, MouseButtons.Right));
                        break;
                    case WM_MBUTTONDOWN:
                        Handler.OnMouseDown(GetMouseEventArgs(m, MouseButtons.Middle));
                        break;
                    case WM_LBUTTONUP:
                        Handler.OnMouseUp(GetMouseEventArgs(m, MouseButtons.Left));
                        break;
                    case WM_RBUTTONUP:
                        Handler.OnMouseUp(GetMouseEventArgs(m, MouseButtons.Right));
                        break;
                    case WM_MBUTTONUP:
                        Handler.OnMouseUp(GetMouseEventArgs(m, MouseButtons.Middle));
                        break;

                    // Mouse moves also show the tooltip for the element under the pointer, and
                    // leaving the window hides it.
                    case WM_MOUSEMOVE:
                        MouseEventArgs mouseEventArgs = GetMouseEventArgs(m);
                        Handler.OnMouseMove(mouseEventArgs);
                        ShowToolTip(mouseEventArgs.Location);
                        break;
                    case WM_MOUSELEAVE:
                        Handler.OnMouseLeave();
                        HideToolTip();
                        break;
                    // A zero wParam means the window is losing activation; only then is
                    // OnDeativate called, which hides a non-modal popup.
                    case WM_ACTIVATE:
                        bool fActivate = (Utils.Drawing.Helpers.NativeMethods.GetInt(m.WParam) > 0);
                        if(!fActivate) OnDeativate();
                        break;
                    // Double-click messages are not forwarded to the handler; they reach only the
                    // base WndProc.
                    case WM_LBUTTONDBLCLK: break;
                    case WM_RBUTTONDBLCLK: break;
                    default:
                        break;
                }
                base.WndProc(ref m);
            }
            /// <summary>
            /// For button messages the caller gives the button; for mouse moves it is decoded from
            /// the wParam key flags, where flag 1 is the left and flag 2 the right button, so a
            /// move with both held yields Left|Right and the middle button is not decoded. The
            /// point comes from lParam in client coordinates, with a click count of 1.
            /// </summary>
            MouseEventArgs GetMouseEventArgs(Message m, MouseButtons buttons = MouseButtons.None) {
                if(buttons == MouseButtons.None) {
                    int flags = Utils.Drawing.Helpers.NativeMethods.GetInt(m.WParam);
                    if((flags & 1) != 0) buttons |= MouseButtons.Left;
                    if((flags & 2) != 0) buttons |= MouseButtons.Right;
                }
                Point pt = Utils.Drawing.Helpers.NativeMethods.GetPoint(m.LParam);
                return new MouseEventArgs(buttons, 1, pt.X, pt.Y, 0);
            }
            /// <summary>
            /// Answers every hit test with 1 (HTCLIENT), so the whole window is treated as client
            /// area and receives client mouse messages.
            /// </summary>
            protected override void NCHitTest(ref Message m) {
                m.Result = new IntPtr(1);
            }
            #endregion

            #region CreateParams
            /// <summary>
            /// With DirectX painting the extended style becomes exactly WS_EX_NOREDIRECTIONBITMAP,
            /// so the window gets no redirection surface for its content; otherwise the base
            /// parameters are returned unchanged.
            /// </summary>
            protected override CreateParams CreateParams {
                get {
                    CreateParams cp = base.CreateParams;
                    if(UseDirectXPaint)
                        cp.ExStyle = WS_EX_NOREDIRECTIONBITMAP;
                    return cp;
                }
            }
            #endregion

            #region Show
            /// <summary>
            /// When the popup allows auto-hiding, the mouse position at show time is stored in the
            /// timer's Tag and the countdown starts with AutoHidingDelay before the window is
            /// shown; the timer is created once and reused across shows.
            /// </summary>
            public void Show(Rectangle bounds) {
                if(Popup.CanHideAutomatically()) {
                    if(autoHideTimer == null) autoHideTimer = new Timer();
                    autoHideTimer.Tag = GetAutoHiddenPopupInitialMouseArea();
                    EnsureAutoHideTimer(Popup.AutoHidingDelay);
                }
                ShowCore(bounds);
            }
            internal void UpdateLayout() {
                ViewInfo.OnLayoutChanged();
                if(IsVisible) Update();
            }
            Point GetAutoHiddenPopupInitialMouseArea() {
                return Control.MousePosition;
            }
            /// <summary>
            /// Does nothing until a controller, a context and a built root element all exist, for
            /// example on a mouse move before the first layout.
            /// </summary>
            void ShowToolTip(Point pt) {
                if(ToolTipController == null || contextCore == null || ViewInfo?.Root == null) return;
                ToolTipControlInfo info = GetToolTipInfo(pt);
                ToolTipController.ShowHint(info);
            }
            /// <summary>
            /// Asks the HTML context for the tooltip of the element at pt, then lets the controller
            /// adjust it through RequestActiveObjectInfo; the possibly replaced args.Info is
            /// returned.
            /// </summary>
            ToolTipControlInfo GetToolTipInfo(Point pt) {
                ToolTipControlInfo info = contextCore.GetToolTipInfo(ViewInfo.Root, pt);
                ToolTipControllerGetActiveObjectInfoEventArgs args =
                    new ToolTipControllerGetActiveObjectInfoEventArgs(null, ToolTipController.ActiveObject, info, pt);
                if(((IToolTipControllerInternal)ToolTipController) != null)
                    ((IToolTipControllerInternal)ToolTipController).RequestActiveObjectInfo(args);
                return args.Info;
            }
            private void HideToolTip() {
                if (CanHideToolTip()) {
                        ToolTipController.HideHint();
                }
            }
            /// <summary>
            /// Removing the handler before adding it keeps exactly one OnAutoHide subscription
            /// however often this runs, and Stop followed by Start restarts the countdown with the
            /// new interval.
            /// </summary>
            void EnsureAutoHideTimer(int interval) {
                autoHideTimer.Tick -= OnAutoHide;
                autoHideTimer.Stop();
                autoHideTimer.Interval = interval;
                autoHideTimer.Tick += OnAutoHide;
                autoHideTimer.Start();
            }
            /// <summary>
            /// Each tick compares the current mouse position with the one stored at show time: if
            /// the pointer is still within the hover area, the timer keeps running with the
            /// prolongation delay; otherwise it stops and the window is hidden through QueueHiding.
            /// </summary>
            void OnAutoHide(object sender, EventArgs e) {
                if(ShouldProlongAutoHiding((Point)autoHideTimer.Tag))
                    autoHideTimer.Interval = Popup.AutoHidingProlongationDelay;
                else {
                    autoHideTimer.Tick -= OnAutoHide;
                    autoHideTimer.Stop();
                    QueueHiding();
                }
            }
            /// <summary>
            /// True while the pointer has moved less than SystemInformation.MouseHoverSize along
            /// both axes. For example, with a 4×4 hover size a move of (2, 3) prolongs the popup,
            /// while (5, 0) lets it hide.
            /// </summary>
            bool ShouldProlongAutoHiding(Point initialMousePos) {
                Point currentMousePos = Control.MousePosition;
                Size movingArea = new Size(Math.Abs(currentMousePos.X - initialMousePos.X), Math.Abs(currentMousePos.Y - initialMousePos.Y));
                Size ignoredArea = SystemInformation.MouseHoverSize;
                return movingArea.Width < ignoredArea.Width && movingArea.Height < ignoredArea.Height;
            }
            /// <summary>
            /// Called on element mouse moves; restarts the full AutoHidingDelay only while the
            /// timer is running, so it never starts auto-hiding that is off or already finished.
            /// </summary>
            internal virtual void PostponeAutoHiding() {
                if(autoHideTimer != null && autoHideTimer.Enabled) EnsureAutoHideTimer(Popup.AutoHidingDelay);
            }
            /// <summary>
            /// With a container control, Hide is posted through BeginInvoke and runs later on the
            /// container's thread instead of inside the current call; without one the window hides
            /// immediately.
            /// </summary>
            internal void QueueHiding() {
                ContainerControl popupOwner = Popup.ContainerControl;
                if(popupOwner != null) popupOwner.BeginInvoke(new Action(Hide));
                else Hide();
            }
            /// <summary>
            /// Refreshes the data source, marks the window as shown and applies the size before
            /// showing at the location and rendering; afterwards it activates the window when
            /// ShouldActivateOnShown allows.
            /// </summary>
            void ShowCore(Rectangle bounds) {
                bool sizeChanged = UpdateDataSource(Popup.GetDataContext());
                WasShown = true;
                Size = bounds.Size;
                // When the data changed on a window that was shown before, the new content is
                // rendered (and presented under DirectX) before the window appears; otherwise the
                // window is shown first and then updated.
                if(sizeChanged) {
                    Update();
                    if(DirectXEnabled) DirectXProvider.DirectXPaint?.Present();
                    Show(bounds.Location);
                }
                else {
                    Show(bounds.Location);
                    Update();
                }
                // The XtraForm.SuppressDeactivation flag is set only for the duration of Activate
                // and is reset in finally even if activation throws.
                if(ShouldActivateOnShown) {
                    try {
                        DevExpress.XtraEditors.XtraForm.SuppressDeactivation = true;
                        this.Activate();
                    } finally {
                        DevExpress.XtraEditors.XtraForm.SuppressDeactivation = false;
                    }
                }
            }
            /// <summary>
            /// Skips rendering until the first ShowCore, so layout and property changes do not
            /// paint a window that was never shown.
            /// </summary>
            protected override void UpdateCore() {
                if(WasShown) base.UpdateCore();
            }
            /// <summary>
            /// Returns true only when the data source really changed and the window had already
            /// been shown; any change also marks the layout dirty. The comparison uses
            /// object.Equals, so an equal new object does not replace the current one.
            /// </summary>
            internal bool UpdateDataSource(object newDataSource) {
                object currentDataSource = Data.DataSource;
                // A BindingSource in use is compared by its underlying DataSource when the new
                // value is not a BindingSource; for example, a current BindingSource over list L
                // and a new value L count as unchanged.
                if(currentDataSource is BindingSource && !(newDataSource is BindingSource))
                    currentDataSource = ((BindingSource)currentDataSource).DataSource;
                if(!object.Equals(currentDataSource, newDataSource)) {
                    Data.DataSource = newDataSource;
                    ViewInfo.OnLayoutChanged();
                    if(WasShown) {
                        return true;
                    }
                }
                return false;
            }
            #endregion Show

            #region Modal
            HtmlContentPopup.WindowShowDialogHelper ShowDialogHelper {
                get {
                    if(showDialogHelper == null) showDialogHelper = new HtmlContentPopup.WindowShowDialogHelper(this);
                    return showDialogHelper;
                }
            }
            /// <summary>
            /// Increments the modal counter for the whole call, resets DialogResult, and lets the
            /// helper show the window and pump messages until the window is hidden or a delayed
            /// close is requested. The counter is decremented in finally, so ShownAsModalWindow is
            /// false again afterwards even if the loop throws.
            /// </summary>
            public DialogResult ShowDialog(Rectangle bounds) {
                try {
                    modalLock++;
                    DialogResult = System.Windows.Forms.DialogResult.None;
                    ShowDialogHelper.ShowDialog(() => { ShowCore(bounds); });
                    // Hides the window if the helper returns while it is still visible, so
                    // ShowDialog does not return with it on screen.
                    if(this.IsVisible) Hide();
                    return this.DialogResult;
                } finally {
                    modalLock--;
                }
            }
            protected bool ShownAsModalWindow { get { return modalLock > 0; } }
            public DialogResult DialogResult { get; set; }
            #endregion Modal

            public void Activate() {
                Utils.Drawing.Helpers.NativeMethods.SetForegroundWindow(Handle);
            }
            /// <summary>
            /// Does nothing when a Closing handler cancels. A modal window is only flagged here and
            /// then closed by the dialog helper after its loop ends; a non-modal one is closed at
            /// once.
            /// </summary>
            public virtual void Close() {
                if(!Popup.RaiseClosing()) return;
                if(ShownAsModalWindow)
                    IsWindowClosingDelayed = true;
                else
                    CloseCore();
            }
            /// <summary>
            /// Stores the result only for a modal window, where ShowDialog returns it; a non-modal
            /// window closes at once and the result is not kept.
            /// </summary>
            public void Close(DialogResult result) {
                if(!Popup.RaiseClosing()) return;
                if(ShownAsModalWindow) {
                    this.DialogResult = result;
                    IsWindowClosingDelayed = true;
                }
                else
                    CloseCore();
            }
            /// <summary>
            /// Hides and disposes the window, then raises Closed on the popup and clears the
            /// delayed-close flag.
            /// </summary>
            protected internal void CloseCore() {
                Hide();
                Dispose();
                Popup.RaiseClosed();
                IsWindowClosingDelayed = false;
            }
            /// <summary>
            /// Calculate runs before Draw on every paint because it creates the root element on
            /// first use; when nothing is dirty it returns the cached size without relayout.
            /// </summary>
            protected override void DrawCore(GraphicsCache cache) {
                using(GraphicsCacheDxHtmlWrapper wrapper = new GraphicsCacheDxHtmlWrapper(cache, LookAndFeel)) {
                    ViewInfo.Calculate(wrapper);
                    ViewInfo.Root.Draw(wrapper);
                }
            }

            /// <summary>
            /// With DirectX enabled, the window is drawn through the DirectX provider onto a target
            /// cleared to transparent, and the base class path is skipped; otherwise the base
            /// implementation runs.
            /// </summary>
            protected override void UpdateLayeredWindowCore(Action<IntPtr> updateBackBufferCallback) {
                if(DirectXEnabled) {
                    using(GraphicsCache cache = new GraphicsCache((Graphics)null, ScaleDpi)) {
                        try {
                            RenderOperationState state = DirectXProvider.BeginDraw(cache);
                            // The early return still passes through finally, so EndDraw is called
                            // even when BeginDraw reports failure.
                            if(state == RenderOperationState.Failed) return;
                            DirectXProvider.DirectXPaint?.Clear(Color.Transparent);
                            cache.ClipInfo.Initialize(cache);
                            OnBeforeDraw(cache);
                            DrawCore(cache);
                        } catch(COMException ex) {
                            if(DirectXProvider.ShouldRecreateDevice(ex.ErrorCode)) {
                                DirectXProvider.RecreateDirectXDevice();
                            } else
                                throw;
                        } finally {
                            DirectXProvider.EndDraw();
                        }
                    }
                    return;
                }
                base.UpdateLayeredWindowCore(updateBackBufferCallback);
            }

            [SecuritySafeCritical]
            protected override void DrawToBackBufferCore(Graphics g) {
                g.Clear(Color.Transparent);
                Size size = GetSafeSize();
                using(Bitmap bitmap = new Bitmap(size.Width, size.Height)) {
                    using(Graphics measureGraphics = Graphics.FromImage(bitmap)) {
                        using(GraphicsCache cache = new GraphicsCache(measureGraphics, ScaleDpi)) {
                            OnBeforeDraw(cache);
                            DrawCore(cache);
                        }
                        // Copies the first rendering's raw ARGB bytes, stride times height of
                        // them, before the second pass draws over the same bitmap.
                        BitmapData backBufferData = bitmap.LockBits(new Rectangle(Point.Empty, bitmap.Size), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
                        int backBufferLength = backBufferData.Stride * backBufferData.Height;
                        var backBufferBitmap = new byte[backBufferLength];
                        Marshal.Copy(backBufferData.Scan0, backBufferBitmap, 0, backBufferLength);
                        bitmap.UnlockBits(backBufferData);
                        // The second pass draws through the bitmap's HDC, which is released before
                        // the bitmap is locked again.
                        IntPtr hdc = measureGraphics.GetHdc();
                        using(Graphics virtualGrpahics = Graphics.FromHdc(hdc)) {
                            using(GraphicsCache cache = new GraphicsCache(virtualGrpahics, ScaleDpi)) {
                                OnBeforeDraw(cache);
                                DrawCore(cache);
                            }
                        }
                        measureGraphics.ReleaseHdc(hdc);
                        backBufferData = bitmap.LockBits(new Rectangle(Point.Empty, bitmap.Size), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
                        var tmpBuffer = new byte[backBufferLength];
                        Marshal.Copy(backBufferData.Scan0, tmpBuffer, 0, backBufferLength);
                        // In memory each Format32bppArgb pixel is stored as blue, green, red,
                        // alpha, so i steps over the alpha bytes starting at 3. For example, a
                        // pixel whose first-pass alpha was 128 gets all four bytes back from the
                        // first pass, while one with alpha 255 keeps the second-pass bytes.
                        for(int i = 3; i < tmpBuffer.Length; i += 4) {
                            if(backBufferBitmap[i] == 255) continue;
                            tmpBuffer[i] = backBufferBitmap[i];
                            tmpBuffer[i - 1] = backBufferBitmap[i - 1];
                            tmpBuffer[i - 2] = backBufferBitmap[i - 2];
                            tmpBuffer[i - 3] = backBufferBitmap[i - 3];
                        }
                        Marshal.Copy(tmpBuffer, 0, backBufferData.Scan0, backBufferLength);
                        bitmap.UnlockBits(backBufferData);
                    }
                    g.DrawImage(bitmap, GetPaintOffset());
                }
            }
            protected override void UpdateDirectXLayeredWindow(DirectXPaint dxPaint) { }
            /// <summary>
            /// False once DisableDirectXPaint has run; otherwise the popup decides, resolving its
            /// Default setting from the global DirectX provider.
            /// </summary>
            protected override bool UseDirectXPaint {
                get {
                    if(!allowUseDirectXPaint)
                        return false;
                    var isDirectXPaintAvailable = Popup.GetUseDirectXPaint();
                    return isDirectXPaintAvailable;
                }
            }
            /// <summary>
            /// If DirectX painting was requested but the provider could not enable it, DirectX is
            /// switched off and the handle recreated, but only for a window with a positive size.
            /// </summary>
            protected override void InitializeDirectX() {
                base.InitializeDirectX();
                if(UseDirectXPaint && !DirectXProvider.Enabled) {
                    if(Size.Width > 0 && Size.Height > 0) DisableDirectXPaint();
                }
            }
            /// <summary>
            /// Recreating the handle makes CreateParams be read again, now without
            /// WS_EX_NOREDIRECTIONBITMAP, since UseDirectXPaint returns false from here on.
            /// </summary>
            void DisableDirectXPaint() {
                allowUseDirectXPaint = false;
                if(IsCreated)
                    DestroyHandle();
                this.CreateHandle(CreateParams);
            }

            protected ContentPresenterData Data { get; private set; }
            protected internal HtmlContentWindowViewInfo ViewInfo { get; private set; }
            protected internal HtmlContentPopup Popup { get; private set; }
            protected internal HtmlContentWindowHandler Handler { get; private set; }
            Timer autoHideTimer;
            /// <summary>
            /// Uses the popup's own controller and falls back to
            /// ToolTipController.DefaultController when the popup or its controller is null.
            /// </summary>
            private ToolTipController ToolTipController {
                get {
                    return Popup?.ToolTipController ?? ToolTipController.DefaultController;
                }
            }
            /// <summary>
            /// Looks up the element by ID in the current root and sets its Disabled flag; an
            /// unknown ID is ignored, and ViewInfo.Root must already have been built.
            /// </summary>
            protected internal void SetEnabledState(string elementID, bool isEnabled) {
                DxHtmlElement elem = ViewInfo.Root.FindElementById(elementID);
                if(elem != null) elem.Disabled = !isEnabled;
            }
            /// <summary>
            /// Losing activation hides a non-modal popup; a modal one stays up, because its own
            /// message loop decides when it ends.
            /// </summary>
            protected virtual void OnDeativate() {
                if(!ShownAsModalWindow)
                    Hide();
            }
            /// <summary>
            /// The handler's resize logic runs only when the width or height was among the changed
            /// bounds, not on pure moves.
            /// </summary>
            protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified) {
                base.SetBoundsCore(x, y, width, height, specified);
                if((specified & (BoundsSpecified.Width | BoundsSpecified.Height)) != 0) Handler.OnResize();
            }
            /// <summary>
            /// A DPI change marks the layout dirty so the next paint recalculates at the new scale.
            /// </summary>
            protected override void OnDpiChanged() {
                base.OnDpiChanged();
                ViewInfo?.OnLayoutChanged();
            }
            /// <summary>
            /// Hides the tooltip, then either destroys the window or keeps it for reuse. By default
            /// a modal window is destroyed on hide and a non-modal one is kept, unless
            /// DestroyOnHide was set explicitly. Destruction raises Closing first and stops if
            /// Closing is cancelled, in which case Hidden is not raised; a kept window resets the
            /// root's dynamic state, marks the layout dirty and raises Hidden.
            /// </summary>
            protected override void OnHidden() {
                HideToolTip();
                if(Popup.CanDestroyOnHidden(ShownAsModalWindow)) {
                    if(!Popup.RaiseClosing()) return;
                    Dispose();
                    Popup.RaiseClosed();
                } else {
                    if(ViewInfo != null) {
                        if(ViewInfo.Root != null) ViewInfo.Root.ResetDynamicState();
                        ViewInfo.OnLayoutChanged();
                    }
                    Popup.RaiseHidden();
                }
            }

            /// <summary>
            /// Assigns the popup's data context straight to Data, without the change check of
            /// UpdateDataSource, and measures the content for the given width.
            /// </summary>
            internal Size CalcBestSize(int maxWidth) {
                Data.DataSource = Popup.GetDataContext();
                return ViewInfo.CalcBestSize(maxWidth);
            }
            internal void UpdateDpiScaleFactorByOwner(Size ownerDpi) {
                UpdateDpiScaleHelper(ownerDpi);
            }
        }

        /// <summary>
        /// Builds and caches the root element for the window's HTML template and its calculated
        /// size. IsDirty guards the whole calculation and templateIsDirty forces a rebuild of the
        /// root; a successful calculation clears both.
        /// </summary>
        [DXHelpExclude(true)]
        public class HtmlContentWindowViewInfo {
            /// <summary>
            /// Reset by every layout change, so CustomizeTemplate fires again on the next
            /// calculation.
            /// </summary>
            bool isTemplateCustomizationPerformed;
            /// <summary>
            /// One parser parses the template's CSS each time the root is rebuilt.
            /// </summary>
            readonly CssParser styleParser = new CssParser();
            
            public HtmlContentWindowViewInfo(HtmlContentWindow owner) {
                Window = owner;
                IsDirty = true;
            }
            protected HtmlContentWindow Window { get; private set; }
            bool templateIsDirty = true;

            protected internal DxHtmlRootElement Root { get; set; }

            /// <summary>
            /// Lays out the content within the window's current size.
            /// </summary>
            public Size Calculate(GraphicsCacheDxHtmlWrapper cache) {
                return Calculate(cache, Window.Size);
            }
            protected internal void OnLayoutChanged() {
                IsDirty = true;
                isTemplateCustomizationPerformed = false;
            }
            protected internal void OnTemplateChanged() {
                templateIsDirty = true;
            }
            /// <summary>
            /// Size returned by the last calculation; while IsDirty is false it is returned for any
            /// container size without recalculating.
            /// </summary>
            Size CachedBestSize { get; set; }
            protected Size Calculate(GraphicsCacheDxHtmlWrapper cache, Size containerSize) {
                if(!IsDirty) return CachedBestSize;  
                // The root is rebuilt from the template only when none exists yet or the template
                // changed; a plain layout change keeps the existing root and its state.
                if(Root == null || templateIsDirty) {
                    Root = CreateHtmlElement(Window.Popup.HtmlTemplate);
                }
                // Applies element IDs that were disabled before the window existed.
                Window.Popup.EnsureEnabledState(Root);
                // CustomizeTemplate handlers get the root once per layout change, not on every
                // calculation.
                if(!isTemplateCustomizationPerformed) {
                    Window.Popup.RaiseCustomizeTemplate(Root);
                    isTemplateCustomizationPerformed = true;
                }
                // The default text color is the ControlText system color of the Form skin for the
                // active look and feel, passed to the root together with the popup's font.
                UserLookAndFeel laf = Window.LookAndFeel;
                DevExpress.Skins.Skin skin = DevExpress.Skins.SkinManager.Default.GetSkin(DevExpress.Skins.SkinProductId.Form, laf);
                Color textColor = skin.GetSystemColor(SystemColors.ControlText);
                Size size = Root.Calc(cache, Point.Empty, containerSize, Window.Popup.Appearance.Font, textColor);
                IsDirty = false;
                templateIsDirty = false;
                CachedBestSize = size;
                return size;
            }
            private DxHtmlRootElement CreateHtmlElement(HtmlTemplate template) {
                DxHtmlRootElement el = ((IHtmlContentControl)Window).Context.Get(template.Template, styleParser.Parse(template.Styles), Window);
                return el;
            }

            /// <summary>
            /// Measures with the owner control's graphics and DPI rather than this window's, and
            /// first sets the window's scale to the owner's DPI so that the layout uses the same
            /// scale.
            /// </summary>
            public Size CalcBestSize(int maxWidth) {
                Control ownerControl = Window.GetOwnerControl();
                using(Graphics grfx = ownerControl.CreateGraphics()) {
                    ScaleHelper scaler = ScaleHelper.CreateScaleHelperByDPI(ownerControl);
                    Window.UpdateDpiScaleFactorByOwner(new Size(scaler.ScaleDpi, scaler.ScaleDpi));
                    using(GraphicsCache cache = new GraphicsCache(grfx, scaler)) {
                        var paintService = ((IDirectXClient)Window).DirectXProvider;
                        if(paintService.Enabled)
                            cache.EnableDirectXPaint(paintService.DirectXPaint);
                        using(GraphicsCacheDxHtmlWrapper wrapper = new GraphicsCacheDxHtmlWrapper(cache, Window.LookAndFeel)) {
                            // The width is limited to maxWidth and the height limit is a fixed
                            // 10000. The result is cached, so a following paint returns this size
                            // unless something marks the layout dirty.
                            return Calculate(wrapper, new Size(maxWidth, 10000));
                        }
                    }
                }
            }
            public bool IsDirty { get; set; }
        }

        /// <summary>
        /// Forwards the window's resize and mouse input to the HTML context together with the
        /// current root element, which it reads through the window on every call.
        /// </summary>
        [DXHelpExclude(true)]
        public class HtmlContentWindowHandler {
            protected readonly HtmlContentWindow Window;
            public HtmlContentWindowHandler(HtmlContentWindow window) {
                Window = window;
            }
            IHtmlContentControl Client { get { return Window; } }
            DxHtmlContext Context { get { return Client.Context; } }
            DxHtmlRootElement Root { get { return ((IDxHtmlClient)Client).Element; } }
            protected HtmlContentPopup Popup { get { return Window.Popup; } }
            public void OnResize() {
                Context.OnResize(Root);
            }
            public void OnMouseMove(MouseEventArgs e) {
                Context.OnMouseMove(Root, e);
            }
            public void OnMouseDown(MouseEventArgs e) {
                Context.OnMouseDown(Root, e);
            }
            public void OnMouseUp(MouseEventArgs e) {
                Context.OnMouseUp(Root, e);
            }
            public void OnMouseLeave() {
                Context.OnMouseLeave();
            }
        }

        /// <summary>
        /// HTML context for the content window: routes element events to the popup's public events,
        /// repaints or updates the window after them, and reports the popup as the event sender.
        /// </summary>
        [DXHelpExclude(true)]
        public class ContentWindowHtmlContext : DxHtmlContext {
            public ContentWindowHtmlContext(HtmlContentWindow window) {
                Window = window;
            }
            protected HtmlContentWindow Window { get; private set; }
            /// <summary>
            /// The binding container is searched starting from the window's owner control.
            /// </summary>
            protected override object GetContainerCore() {
                return DxHtmlBinderHelper.FindContainer(Window.GetOwnerControl());
            }
            protected override object SenderCore {
                get { return Window.Popup; }
            }
            /// <summary>
            /// Element cursors are applied through Window.Cursor, which sets the application's
            /// current cursor.
            /// </summary>
            protected override void SetCursor(DxHtmlElementBase element) {
                Window.Cursor = GetCursor(element);
            }
            /// <summary>
            /// Mouse down, up, over and out repaint the window after the popup's handlers run, so
            /// that state changes made by the handlers are drawn.
            /// </summary>
            protected override void RaiseMouseDownCore(DxHtmlElementMouseEventArgs e) {
                Window.Popup.RaiseElementMouseDown(e);
                Window.Invalidate();
            }
            /// <summary>
            /// Mouse moves raise the event without repainting and restart the auto-hide countdown
            /// if it is running, so a popup in use is not hidden.
            /// </summary>
            protected override void RaiseMouseMoveCore(DxHtmlElementMouseEventArgs e) {
                Window.Popup.RaiseElementMouseMove(e);
                Window.PostponeAutoHiding();
            }
            protected override void RaiseMouseOutCore(DxHtmlElementMouseEventArgs e) {
                Window.Popup.RaiseElementMouseOut(e);
                Window.Invalidate();
            }
            protected override void RaiseMouseOverCore(DxHtmlElementMouseEventArgs e) {
                Window.Popup.RaiseElementMouseOver(e);
                Window.Invalidate();
            }
            protected override void RaiseMouseUpCore(DxHtmlElementMouseEventArgs e) {
                Window.Popup.RaiseElementMouseUp(e);
                Window.Invalidate();
            }
            /// <summary>
            /// After the click event, a popup set to hide on element click first sends a mouse
            /// leave to the context through the handler, then hides the window through QueueHiding.
            /// </summary>
            protected override void RaiseMouseClickCore(DxHtmlElementMouseEventArgs e) {
                Window.Popup.RaiseElementMouseClick(e);
                if(Window.Popup.CanHideOnElementClick()) {
                    if(Window.Handler != null)
                        Window.Handler.OnMouseLeave();
                    Window.QueueHiding();
                }
            }
            /// <summary>
            /// A double click updates the window right away instead of only invalidating it.
            /// </summary>
            protected override void RaiseMouseDoubleClickCore(DxHtmlElementMouseEventArgs e) {
                Window.Popup.RaiseElementMouseDoubleClick(e);
                Window.Update();
            }
            /// <summary>
            /// Focus and blur events are not forwarded to the popup.
            /// </summary>
            protected override void RaiseBlurCore(DxHtmlElementEventArgs e) {
            }
            protected override void RaiseFocusCore(DxHtmlElementEventArgs e) {
            }
            protected override void RaiseLoadCore(DxHtmlElementEventArgs e) {
                Window.Popup.RaiseElementLoad(e);
            }
            /// <summary>
            /// Any invalidation reported by the root marks the view info dirty, so the next paint
            /// recalculates.
            /// </summary>
            protected override void OnInvalidatedCallback(DxHtmlRootElement root) {
                Window.ViewInfo.IsDirty = true;
            }
            public override DevExpress.Skins.ISkinProvider SkinProvider {
                get { return Window.LookAndFeel; }
            }
            /// <summary>
            /// Unlike IsRightToLeft, this asks the container directly through ControlExtensions.
            /// </summary>
            public override bool GetRightToLeft() {
                return ControlExtensions.IsRightToLeft(Window.Popup.ContainerControl);
            }
        }
    }
}
