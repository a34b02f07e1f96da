/*
 * Defines the HtmlContentPopup component, which stores the HTML-CSS template, appearance, images,
 * data context or view model type, and the auto-hide and click-hide settings, and exposes element,
 * closing and display-text events. Show, ShowDialog and CalcBestSize create a single
 * HtmlContentWindow on first use and reuse it until Close or disposal drops it. The window reads
 * its settings from here and calls back into the Raise methods. Property changes notify the
 * designer's change service and ask an existing window to lay out again, while an embedded
 * MVVMContext supplies the view model, command bindings and a WindowService whose window is this
 * popup.
 */
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Design;
using DevExpress.Utils.DirectXPaint;
using DevExpress.Utils.DPI;
using DevExpress.Utils.Editors;
using DevExpress.Utils.Html;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.Services;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ToolboxIcons;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows.Forms;
#pragma warning disable 612
namespace DevExpress.XtraEditors {
    [System.ComponentModel.Designer("DevExpress.XtraEditors.Design.HtmlContentPopupDesigner, DevExpress.XtraEditors.v24.1.Design", typeof(IDesigner))]
    [ToolboxTabName("DX.24.1: Components")]
    [DXToolboxItem(false)]
    [ToolboxBitmap(typeof(ToolboxIconsRootNS), "HtmlContentPopup.bmp")]
    [Description(" Allows you to show a popup window with a UI rendered from an HTML-CSS template. Can show data from a bound data context (a business object or data source item).")]
    public partial class HtmlContentPopup : ComponentBase, IDxHtmlDesignerDataProvider, System.ComponentModel.ISupportInitialize, ISupportCommandBindingForElements<string> {
#region ISupportCommandBindingForElements<string>
        /// <summary>
        /// Binds a command to clicks on the element with elementId, and keeps that element's
        /// enabled state in step with the command's can-execute result through SetEnabledState.
        /// </summary>
        public IDisposable BindCommand(object command, string elementId, Func<object> queryCommandParameter) {
            return CommandHelper.Bind<HtmlContentPopup, DxHtmlElementMouseEventArgs>(this, 
                subscribeElementMouseClick: (htmlPopup, execute) => htmlPopup.ElementMouseClick += new DxHtmlElementMouseEventHandler((s, e) => execute()),
                subscribeUpdateElementState: (htmlPopup, canExecute) => OnUpdateElementState(htmlPopup, elementId, canExecute),
                filterElementMouseClick: GetFilterElementMouseClickByElementID(elementId),
                command,
                queryCommandParameter);
        }
        public IDisposable BindCommand(Expression<Action> commandSelector, object source, string elementId, Func<object> queryCommandParameter) {
            return CommandHelper.Bind<HtmlContentPopup, DxHtmlElementMouseEventArgs>(this,
                subscribeElementMouseClick: (htmlPopup, execute) => htmlPopup.ElementMouseClick += new DxHtmlElementMouseEventHandler((s, e) => execute()),
                subscribeUpdateElementState: (htmlPopup, canExecute) => OnUpdateElementState(htmlPopup, elementId, canExecute),
                filterElementMouseClick: GetFilterElementMouseClickByElementID(elementId),
                commandSelector,
                source,
                queryCommandParameter);
        }
        /// <summary>
        /// A null parameter query yields default(T) as the command parameter.
        /// </summary>
        public IDisposable BindCommand<T>(Expression<Action<T>> commandSelector, object source, string elementId, Func<T> queryCommandParameter) {
            return CommandHelper.Bind<HtmlContentPopup, T, DxHtmlElementMouseEventArgs>(this,
                subscribeElementMouseClick: (htmlPopup, execute) => htmlPopup.ElementMouseClick += new DxHtmlElementMouseEventHandler((s, e) => execute()),
                subscribeUpdateElementState: (htmlPopup, canExecute) => OnUpdateElementState(htmlPopup, elementId, canExecute),
                filterElementMouseClick: GetFilterElementMouseClickByElementID(elementId),
                commandSelector,
                source,
                queryCommandParameter: () => queryCommandParameter == null ? default(T) : queryCommandParameter());
        }
        /// <summary>
        /// A click matches when the clicked element's ID equals elementId or when
        /// args.ParentHasId(elementId) is true, so clicks inside the bound element can also run the
        /// command.
        /// </summary>
        static Predicate<DxHtmlElementMouseEventArgs> GetFilterElementMouseClickByElementID(string elementId) {
            return args =>  (args.ElementId == elementId) || args.ParentHasId(elementId);
        }
        void OnUpdateElementState(HtmlContentPopup htmlPopup, string elementID, Func<bool> canExecute) {
            htmlPopup.SetEnabledState(elementID, canExecute());
        }
#endregion ISupportCommandBindingForElements<string>
        #region Design mode
        /// <summary>
        /// True in the designer, including while a designer host is still creating the component or
        /// when DesignTimeTools finds design mode through the container control chain.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsDesignMode { 
            get {
                return DesignMode || GetIsDesignMode();
            }
        }
        bool? inDesignerHostCreateComponent;
        private bool GetIsDesignMode() {
            return GetIsDesignMode(this) || DesignTimeTools.GetIsInDesignerHostCreateComponent(ref inDesignerHostCreateComponent);
        }
        static bool GetIsDesignMode(HtmlContentPopup popup) {
            return DesignTimeTools.GetIsDesignModeRecursive(popup, ctx => ctx == null ? null : ctx.ContainerControl);
        }
        #endregion
        #region Fields
        MVVMContext embeddedContext;
        /// <summary>
        /// Null means unset; a window is then destroyed on hide only when it was shown modally.
        /// </summary>
        bool? destroyOnHideCore;
        PopupWindowFactory popupWindowFactory;
        object htmlImages;
        ContainerControl containerControlCore;
        object dataContextCore;
        BindingContext bindingContextCore;
        Type viewModelTypeCore;
        /// <summary>
        /// Nesting depth of BeginInit calls.
        /// </summary>
        int initializing;
        DefaultBoolean useDirectXPaint;
        IComponentChangeService componentChangeService;
        /// <summary>
        /// The single content window, created by GetWindow and set to null by Close and
        /// DestroyWindow.
        /// </summary>
        HtmlContentWindow window;
        DefaultBoolean hideOnElementClickCore = DefaultBoolean.Default;
        DefaultBoolean hideAutomaticallyCore = DefaultBoolean.Default;
        /// <summary>
        /// Both delays default to 250 and become Timer intervals in milliseconds.
        /// </summary>
        int autoHidingDelayCore = 250;
        int autoHidingProlongationDelayCore = 250;
        /// <summary>
        /// IDs disabled while no window existed; they are applied to the root on its next
        /// calculation and then cleared.
        /// </summary>
        HashSet<string> disabledElementsQueue = new HashSet<string>();
        #endregion
        #region MVVM
        /// <summary>
        /// Returns a typed fluent API over the embedded MVVM context, creating that context on
        /// first use.
        /// </summary>
        public HtmlContentPopupFluentAPI<TViewModel> OfType<TViewModel>() where TViewModel : class {
            return new HtmlContentPopupFluentAPI<TViewModel>(this, EnsureEmbeddedContext());
        }
        /// <summary>
        /// The context is created once with this component's container and current container
        /// control; the ContainerControl setter pushes later changes into it.
        /// </summary>
        protected MVVMContext EnsureEmbeddedContext() {
            if(embeddedContext == null)
                embeddedContext = new MVVMContext(Container) { ContainerControl = ContainerControl };
            return embeddedContext;
        }
        /// <summary>
        /// With DestroyOnHide unset the modality decides: true for a modal window, false otherwise;
        /// an explicit setting overrides both.
        /// </summary>
        bool CanDestroyOnHidden(bool isModal) {
            return destroyOnHideCore.GetValueOrDefault(isModal);
        }
        /// <summary>
        /// An unset value reads as false here.
        /// </summary>
        bool DestroyOnHide {
            get { return destroyOnHideCore.GetValueOrDefault(); }
            set { destroyOnHideCore = value; }
        }
        /// <summary>
        /// The same factory is reused for every service created, so all of those services drive
        /// this one popup; the owner defaults to ContainerControl.
        /// </summary>
        public WindowService CreateWindowService(IWin32Window owner = null) {
            popupWindowFactory = popupWindowFactory ?? new PopupWindowFactory(this);
            return WindowService.Create(owner ?? ContainerControl, null, popupWindowFactory);
        }
        #endregion
        #region Initialization & Destruction
        public HtmlContentPopup() : this(null) {
        }
        /// <summary>
        /// Adds the component to the container if one is given, then creates the appearance and
        /// template; template property changes are routed into OnHtmlTemplateChanged for the
        /// component's lifetime.
        /// </summary>
        public HtmlContentPopup(IContainer container) {
            if(container != null)
                container.Add(this);
            Appearance = CreateAppearance();
            HtmlTemplate = CreateHtmlTemplate();
            HtmlTemplate.PropertyChanged += (s, e) => OnHtmlTemplateChanged();
            useDirectXPaint = DefaultBoolean.Default;
        }
        /// <summary>
        /// Managed cleanup of the MVVM context and the window runs only when disposing is true.
        /// </summary>
        protected sealed override void Dispose(bool disposing) {
            if(disposing)
                OnDisposing();
            base.Dispose(disposing);
        }
        protected virtual void OnDisposing() {
            if(embeddedContext != null)
                embeddedContext.Dispose();
            DestroyWindow();
        }
        /// <summary>
        /// Hides a visible window before disposing it, and always clears the field so the next show
        /// creates a new window.
        /// </summary>
        void DestroyWindow() {
            if(window != null) {
                if(window.IsVisible)
                    window.Hide();
                window.Dispose();
            }
            window = null;
        }
        #endregion
        #region Properties
        [DefaultValue(null), DXCategory("Behavior"), RefreshProperties(RefreshProperties.All), Description("")]
        public ContainerControl ContainerControl {
            [DebuggerStepThrough]
            get { return containerControlCore; }
            // An embedded MVVM context that already exists receives the new container too.
            set {
                if(value == containerControlCore) return;
                containerControlCore = value;
                if(embeddedContext != null)
                    embeddedContext.ContainerControl = value;
            }
        }
        [Description("Gets or sets the window’s data context (a business object or data source item)."), DXCategory("Data")]
        [AttributeProvider(typeof(IListSource)), DefaultValue(null)]
        public object DataContext {
            get { return dataContextCore; }
            // Assigning a different object refreshes a visible window's data and layout, then
            // notifies the designer and marks the template dirty so the root element is rebuilt.
            set {
                if(dataContextCore == value) return;
                dataContextCore = value;
                OnDataContextChanged();
                OnHtmlTemplateChanged();
            }
        }
        /// <summary>
        /// A hidden window is left alone here; ShowCore reads the data context again before the
        /// window next appears.
        /// </summary>
        void OnDataContextChanged() {
            if(Window != null && Window.IsVisible) {
                Window.UpdateDataSource(DataContext);
                Window.UpdateLayout();
            }
        }
        [Description("Gets or sets an object that stores custom data."), DXCategory("Data"), DefaultValue(null)]
        [Editor(typeof(UIObjectEditor), typeof(UITypeEditor)), TypeConverter(typeof(ObjectEditorTypeConverter))]
        public object Tag { get; set; }
        [DefaultValue(null), Description("Gets or sets the component that controls the behavior and appearance of hints displayed for HTML elements."), DXCategory("ToolTip")]
        public ToolTipController ToolTipController { get; set; }
        /// <summary>
        /// Created lazily and kept for the component's lifetime.
        /// </summary>
        protected BindingContext BindingContext {
            get {
                if(bindingContextCore == null)
                    bindingContextCore = new BindingContext();
                return bindingContextCore;
            }
        }
        /// <summary>
        /// An explicit DataContext wins; only when it is null is the view model used.
        /// </summary>
        protected virtual object GetDataContext() {
            return DataContext ?? GetViewModel();
        }
        /// <summary>
        /// No view model is created without a ViewModelType or in design mode; otherwise the
        /// embedded context provides it.
        /// </summary>
        protected virtual object GetViewModel() {
            if(ViewModelType == null || IsDesignMode) return null;
            IViewModelProvider provider = EnsureEmbeddedContext();
            return provider == null ? null : provider.ViewModel;
        }
        [DefaultValue(null), DXCategory("Data"), RefreshProperties(RefreshProperties.All)]
        [TypeConverter("DevExpress.Utils.MVVM.Design.ViewModelSourceObjectTypeConverter, DevExpress.Design.v24.1, Version=24.1.15.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a"), Description("")]
        public Type ViewModelType {
            get { return viewModelTypeCore; }
            // Outside design mode the type is also handed to the embedded context, which is
            // created if needed.
            set {
                if(viewModelTypeCore == value) return;
                viewModelTypeCore = value;
                if(!IsDesignMode)
                    EnsureEmbeddedContext().ViewModelType = value;
            }
        }
        [Description(""), DXCategory("Events")]
        public event ViewModelSetEventHandler ViewModelSet {
            add { EnsureEmbeddedContext().ViewModelSet += value; }
            remove { EnsureEmbeddedContext().ViewModelSet -= value; }
        }
        [Description(""), DXCategory("Events")]
        public event ViewModelReleaseEventHandler ViewModelRelease {
            add { EnsureEmbeddedContext().ViewModelRelease += value; }
            remove { EnsureEmbeddedContext().ViewModelRelease -= value; }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsViewModelCreated {
            [DebuggerStepThrough]
            get { return embeddedContext != null && embeddedContext.IsViewModelCreated; }
        }
        /// <summary>
        /// Sets the view model directly on the embedded context and copies the context's resulting
        /// type into the field, bypassing the ViewModelType setter.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public void SetViewModel(Type viewModelType, object viewModel) {
            MVVMContext context = EnsureEmbeddedContext();
            context.SetViewModel(viewModelType, viewModel);
            viewModelTypeCore = context.ViewModelType;
        }
        void System.ComponentModel.ISupportInitialize.BeginInit() {
            initializing++;
        }
        /// <summary>
        /// Only the outermost EndInit triggers OnInitialized; for example, two BeginInit calls need
        /// two EndInit calls.
        /// </summary>
        void System.ComponentModel.ISupportInitialize.EndInit() {
            if(--initializing == 0)
                OnInitialized();
        }
        /// <summary>
        /// After initialization the stored view model type is passed to the MVVM context, except in
        /// design mode or while a designer host is creating the component.
        /// </summary>
        protected virtual void OnInitialized() {
            if(!IsDesignMode && ViewModelType != null && !DesignTimeTools.GetIsInDesignerHostCreateComponent(ref inDesignerHostCreateComponent))
                EnsureEmbeddedContext().ViewModelType = ViewModelType;
        }
        [Description("Contains the window’s appearance settings."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Appearance")]
        public AppearanceObject Appearance { get; private set; }
        [DefaultValue(DefaultBoolean.Default), DXCategory("Behavior"), RefreshProperties(RefreshProperties.All)]
        [Description("Gets or sets whether the HtmlContentPopup is hidden when a user clicks any element within this popup.")]
        public DefaultBoolean HideOnElementClick {
            get { return hideOnElementClickCore; }
            set { hideOnElementClickCore = value; }
        }
        /// <summary>
        /// Default is treated like False: only an explicit True hides the popup after an element
        /// click.
        /// </summary>
        protected internal virtual bool CanHideOnElementClick() {
            return HideOnElementClick == DefaultBoolean.True;
        }
        [DefaultValue(DefaultBoolean.Default), DXCategory("Behavior"), RefreshProperties(RefreshProperties.All)]
        [Description("Gets or sets whether the HtmlContentPopup (opened as a popup window) is automatically closed after a specific delay (HtmlContentPopup.AutoHidingDelay).")]
        public DefaultBoolean HideAutomatically {
            get { return hideAutomaticallyCore; }
            set { hideAutomaticallyCore = value; }
        }
        /// <summary>
        /// Likewise, only True enables auto-hiding when the window is shown.
        /// </summary>
        protected internal virtual bool CanHideAutomatically() {
            return HideAutomatically == DefaultBoolean.True;
        }
        [DefaultValue(250), DXCategory("Behavior"), RefreshProperties(RefreshProperties.All)]
        [Description("Gets or sets a delay after which the HtmlContentPopup (opened as a popup window) is automatically closed if the HtmlContentPopup.HideAutomatically property is enabled.")]
        public int AutoHidingDelay {
            get { return autoHidingDelayCore; }
            set { autoHidingDelayCore = value; }
        }
        [DefaultValue(250), DXCategory("Behavior"), RefreshProperties(RefreshProperties.All), Description("")]
        public int AutoHidingProlongationDelay {
            get { return autoHidingProlongationDelayCore; }
            set { autoHidingProlongationDelayCore = value; }
        }
        protected virtual AppearanceObject CreateAppearance() {
            return new AppearanceObject();
        }
        protected virtual HtmlTemplate CreateHtmlTemplate() {
            return new HtmlTemplate();
        }
        protected bool ShouldSerializeAppearance() {
            return Appearance.ShouldSerialize();
        }
        protected void ResetAppearance() {
            Appearance.Reset();
        }
        [Description("Gets the window’s HTML-CSS template."), DXCategory("Layout"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Editor("DevExpress.XtraEditors.Design.HtmlContentEditor, DevExpress.XtraEditors.v24.1.Design, Version=24.1.15.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        public HtmlTemplate HtmlTemplate { get; private set; }
        [DefaultValue(null), Description("Gets or sets the source of images to display using <img> tags."), DXCategory("Appearance")]
        [TypeConverter(typeof(ImageCollectionImagesConverter))]
        public object HtmlImages {
            get { return htmlImages; }
            set {
                if(htmlImages == value) return;
                htmlImages = value;
                OnPropertiesChanged();
            }
        }
        [DefaultValue(DefaultBoolean.Default), Description(""), DXCategory("Appearance")]
        public DefaultBoolean UseDirectXPaint {
            get { return useDirectXPaint; }
            set {
                // Setting True also turns off advanced title painting on the global DirectX
                // provider.
                if(UseDirectXPaint == value) return;
                useDirectXPaint = value;
                OnUseDirectXPaintChanged();
            }
        }
        void OnUseDirectXPaintChanged() {
            if(UseDirectXPaint == DefaultBoolean.True)
                DirectXProvider.DisableAdvancedTitlePainting();
        }
        /// <summary>
        /// Resolves Default from the global DirectX provider setting, while True and False apply as
        /// set; for example, Default with a global setting of True yields true.
        /// </summary>
        internal bool GetUseDirectXPaint() {
            if(UseDirectXPaint == DefaultBoolean.Default)
                return DirectXProvider.UseDirectXPaint == DefaultBoolean.True;
            return UseDirectXPaint == DefaultBoolean.True;
        }
        #endregion
        #region Component change notifications
        /// <summary>
        /// Looked up from the Site on first use; while the component has no site the lookup returns
        /// null and is retried on the next access.
        /// </summary>
        protected internal IComponentChangeService ComponentChangeService {
            get {
                if(componentChangeService == null)
                    componentChangeService = GetIComponentChangeService();
                return componentChangeService;
            }
        }
        /// <summary>
        /// Designer notifications are skipped when no change service is available.
        /// </summary>
        protected internal void FireChanging() {
            if(ComponentChangeService == null) return;
            ComponentChangeService.OnComponentChanging(this, null);
        }
        protected internal void FireChanged() {
            if(ComponentChangeService == null) return;
            ComponentChangeService.OnComponentChanged(this, null, null, null);
        }
        IComponentChangeService GetIComponentChangeService() {
            if(Site == null) return null;
            return Site.GetService(typeof(IComponentChangeService)) as IComponentChangeService;
        }
        /// <summary>
        /// Notifies the designer and lays out again, then marks the template dirty so the next
        /// calculation rebuilds the root element.
        /// </summary>
        void OnHtmlTemplateChanged() {
            OnPropertiesChanged();
            Window?.ViewInfo?.OnTemplateChanged();
        }
        /// <summary>
        /// Sends the changing and changed notifications back to back, then lays out an existing
        /// window again.
        /// </summary>
        protected virtual void OnPropertiesChanged() {
            FireChanging();
            FireChanged();
            Window?.UpdateLayout();
        }
        #endregion
        #region Window
        protected HtmlContentWindow Window {
            get { return window; }
        }
        /// <summary>
        /// The owner is used only when the window is created; later calls return the existing
        /// window, even for a different owner.
        /// </summary>
        protected HtmlContentWindow GetWindow(IWin32Window owner) {
            if(window == null)
                window = CreateWindow(owner);
            return window;
        }
        /// <summary>
        /// Creates the window handle with the given owner.
        /// </summary>
        protected virtual HtmlContentWindow CreateWindow(IWin32Window owner) {
            HtmlContentWindow contentWindow = new HtmlContentWindow(this);
            contentWindow.Create(owner);
            return contentWindow;
        }
        /// <summary>
        /// Enabling removes the ID from the pending set. With a window, the state goes straight to
        /// its element; without one, a disabled ID is queued for EnsureEnabledState. For example,
        /// disabling "save" before the first Show queues it, and the first calculation then
        /// disables that element.
        /// </summary>
        protected void SetEnabledState(string elementID, bool isEnabled) {
            if(isEnabled)
                disabledElementsQueue.Remove(elementID);
            if(Window != null) {
                Window.SetEnabledState(elementID, isEnabled);
                return;
            }
            if(!isEnabled)
                disabledElementsQueue.Add(elementID);
        }
        /// <summary>
        /// Disables every element whose ID is queued, then empties the queue, so each queued ID is
        /// applied to one root only.
        /// </summary>
        void EnsureEnabledState(DxHtmlElement root) {
            if(disabledElementsQueue.Count > 0) {
                root.ForEach(x => x.Disabled = true, x => disabledElementsQueue.Contains(x.Id));
                disabledElementsQueue.Clear();
            }
        }
        /// <summary>
        /// Creates the window for the owner if needed and measures its content for maxWidth.
        /// </summary>
        public Size CalcBestSize(IWin32Window owner, int maxWidth) {
            return GetWindow(owner).CalcBestSize(maxWidth);
        }
        public void Show(IWin32Window owner, Rectangle bounds) {
            GetWindow(owner).Show(bounds);
        }
        public DialogResult ShowDialog(IWin32Window owner, Rectangle bounds) {
            return GetWindow(owner).ShowDialog(bounds);
        }
        public void Hide() {
            if(Window != null)
                Window.Hide();
        }
        /// <summary>
        /// The reference is dropped after the call, so the next Show, ShowDialog or CalcBestSize
        /// creates a new window.
        /// </summary>
        public void Close() {
            if(window != null)
                window.Close();
            window = null;
        }
        public void Close(DialogResult result) {
            if(window != null)
                window.Close(result);
            window = null;
        }
        public void Activate() {
            if(Window != null)
                Window.Activate();
        }
        public void UpdateLayout() {
            Window?.UpdateLayout();
        }
        #endregion
        #region Events
        /// <summary>
        /// Each event is stored in the component's EventHandlerList under its own static key.
        /// </summary>
        [Description(""), DXCategory("Events")]
        public event DxHtmlElementEventHandler ElementLoad {
            add { Events.AddHandler(elementLoad, value); }
            remove { Events.RemoveHandler(elementLoad, value); }
        }
        [Description("Occurs when a mouse button is pressed over an HTML element."), DXCategory("Events")]
        public event DxHtmlElementMouseEventHandler ElementMouseDown {
            add { Events.AddHandler(elementMouseDown, value); }
            remove { Events.RemoveHandler(elementMouseDown, value); }
        }
        [Description("Occurs when a mouse button pressed over an HTML element is released."), DXCategory("Events")]
        public event DxHtmlElementMouseEventHandler ElementMouseUp {
            add { Events.AddHandler(elementMouseUp, value); }
            remove { Events.RemoveHandler(elementMouseUp, value); }
        }
        [Description("Occurs when a mouse pointer moves while over an HTML element."), DXCategory("Events")]
        public event DxHtmlElementMouseEventHandler ElementMouseMove {
            add { Events.AddHandler(elementMouseMove, value); }
            remove { Events.RemoveHandler(elementMouseMove, value); }
        }
        [Description("Occurs when a mouse pointer enters the bounds of an HTML element."), DXCategory("Events")]
        public event DxHtmlElementMouseEventHandler ElementMouseOver {
            add { Events.AddHandler(elementMouseOver, value); }
            remove { Events.RemoveHandler(elementMouseOver, value); }
        }
        [Description("Occurs when a mouse pointer leaves the bounds of an HTML element."), DXCategory("Events")]
        public event DxHtmlElementMouseEventHandler ElementMouseOut {
            add { Events.AddHandler(elementMouseOut, value); }
            remove { Events.RemoveHandler(elementMouseOut, value); }
        }
        [Description("Occurs when a user clicks any HTML element."), DXCategory("Events")]
        public event DxHtmlElementMouseEventHandler ElementMouseClick {
            add { Events.AddHandler(elementMouseClick, value); }
            remove { Events.RemoveHandler(elementMouseClick, value); }
        }
        [Description("Occurs when a user double-clicks any HTML element."), DXCategory("Events")]
        public event DxHtmlElementMouseEventHandler ElementMouseDoubleClick {
            add { Events.AddHandler(elementMouseDoubleClick, value); }
            remove { Events.RemoveHandler(elementMouseDoubleClick, value); }
        }
        [Description("Fires when a window is hidden."), DXCategory("Events")]
        public event EventHandler Hidden {
            add { Events.AddHandler(hidden, value); }
            remove { Events.RemoveHandler(hidden, value); }
        }
        [Description("Fires when the window is about to be closed. Allows you to cancel the close operation."), DXCategory("Events")]
        public event CancelEventHandler Closing {
            add { Events.AddHandler(closing, value); }
            remove { Events.RemoveHandler(closing, value); }
        }
        [Description("Fires after the window is closed. This is a notification event."), DXCategory("Events")]
        public event EventHandler Closed {
            add { Events.AddHandler(closed, value); }
            remove { Events.RemoveHandler(closed, value); }
        }
        [Description("Allows you to specify custom display text for bound field values."), DXCategory("Events")]
        public event CustomDisplayTextEventHandler CustomDisplayText {
            add { Events.AddHandler(customDisplayText, value); }
            remove { Events.RemoveHandler(customDisplayText, value); }
        }
        [Description("Fires before a popup is shown on-screen and allows you to modify the HTML-CSS template of this HtmlContentPopup component."), DXCategory("Events")]
        public event DxHtmlElementEventHandler CustomizeTemplate {
            add { Events.AddHandler(customizeTemplate, value); }
            remove { Events.RemoveHandler(customizeTemplate, value); }
        }
        protected void RaiseElementLoad(DxHtmlElementEventArgs e) {
            DxHtmlElementEventHandler handler = (DxHtmlElementEventHandler)Events[elementLoad];
            if(handler != null) handler(this, e);
        }
        protected void RaiseElementMouseDown(DxHtmlElementMouseEventArgs e) {
            DxHtmlElementMouseEventHandler handler = (DxHtmlElementMouseEventHandler)Events[elementMouseDown];
            if(handler != null) handler(this, e);
        }
        protected void RaiseElementMouseUp(DxHtmlElementMouseEventArgs e) {
            DxHtmlElementMouseEventHandler handler = (DxHtmlElementMouseEventHandler)Events[elementMouseUp];
            if(handler != null) handler(this, e);
        }
        protected void RaiseElementMouseMove(DxHtmlElementMouseEventArgs e) {
            DxHtmlElementMouseEventHandler handler = (DxHtmlElementMouseEventHandler)Events[elementMouseMove];
            if(handler != null) handler(this, e);
        }
        protected void RaiseElementMouseOver(DxHtmlElementMouseEventArgs e) {
            DxHtmlElementMouseEventHandler handler = (DxHtmlElementMouseEventHandler)Events[elementMouseOver];
            if(handler != null) handler(this, e);
        }
        protected void RaiseElementMouseOut(DxHtmlElementMouseEventArgs e) {
            DxHtmlElementMouseEventHandler handler = (DxHtmlElementMouseEventHandler)Events[elementMouseOut];
            if(handler != null) handler(this, e);
        }
        protected void RaiseElementMouseClick(DxHtmlElementMouseEventArgs e) {
            DxHtmlElementMouseEventHandler handler = (DxHtmlElementMouseEventHandler)Events[elementMouseClick];
            if(handler != null) handler(this, e);
        }
        protected void RaiseElementMouseDoubleClick(DxHtmlElementMouseEventArgs e) {
            DxHtmlElementMouseEventHandler handler = (DxHtmlElementMouseEventHandler)Events[elementMouseDoubleClick];
            if(handler != null) handler(this, e);
        }
        protected void RaiseHidden() {
            EventHandler handler = (EventHandler)Events[hidden];
            if(handler != null) handler(this, EventArgs.Empty);
        }
        protected void RaiseClosed() {
            EventHandler handler = (EventHandler)Events[closed];
            if(handler != null) handler(this, EventArgs.Empty);
        }
        /// <summary>
        /// Returns true when no handler cancels, including when there are no handlers.
        /// </summary>
        protected bool RaiseClosing() {
            CancelEventHandler handler = (CancelEventHandler)Events[closing];
            CancelEventArgs e = new CancelEventArgs();
            if(handler != null) handler(this, e);
            return !e.Cancel;
        }
        /// <summary>
        /// Receives the window's reused args object; handlers change the displayed text through it.
        /// </summary>
        protected void RaiseCustomDisplayText(HtmlContentCustomDisplayTextEventArgs args) {
            CustomDisplayTextEventHandler handler = (CustomDisplayTextEventHandler)Events[customDisplayText];
            if(handler != null) handler(this, args);
        }
        /// <summary>
        /// The root element is passed as both arguments of the event args.
        /// </summary>
        protected virtual void RaiseCustomizeTemplate(DxHtmlRootElement root) {
            DxHtmlElementEventHandler handler = (DxHtmlElementEventHandler)Events[customizeTemplate];
            if(handler != null) handler(this, new DxHtmlElementEventArgs(root, root));
        }
        /// <summary>
        /// Identity keys for the EventHandlerList entries; only reference identity matters.
        /// </summary>
        static readonly object elementLoad = new object();
        static readonly object elementMouseDown = new object();
        static readonly object elementMouseUp = new object();
        static readonly object elementMouseMove = new object();
        static readonly object elementMouseOver = new object();
        static readonly object elementMouseOut = new object();
        static readonly object elementMouseClick = new object();
        static readonly object elementMouseDoubleClick = new object();
        static readonly object hidden = new object();
        static readonly object closing = new object();
        static readonly object closed = new object();
        static readonly object customDisplayText = new object();
        static readonly object customizeTemplate = new object();
        #endregion
        #region IDxHtmlDesignerDataProvider
        object IDxHtmlDesignerDataProvider.GetHtmlImages() {
            return HtmlImages;
        }
        /// <summary>
        /// No field list is provided to the designer.
        /// </summary>
        string[] IDxHtmlDesignerDataProvider.GetFields() {
            return null;
        }
        #endregion
        #region FluentAPI
        /// <summary>
        /// Typed wrapper over the embedded context's fluent API that binds view-model commands to
        /// element IDs of this popup and sets property triggers.
        /// </summary>
        [DXHelpExclude(true)]
        public sealed class HtmlContentPopupFluentAPI<TViewModel> where TViewModel : class {
            readonly HtmlContentPopup owner;
            readonly MVVMContextFluentAPI<TViewModel> embeddedFluentAPI;
            HtmlContentPopup Owner { get { return owner; } }
            /// <summary>
            /// Gets the typed fluent API from the embedded context once, at construction.
            /// </summary>
            public HtmlContentPopupFluentAPI(HtmlContentPopup owner, MVVMContext embeddedContext) {
                this.owner = owner;
                embeddedFluentAPI = embeddedContext.OfType<TViewModel>();
            }
            public TViewModel ViewModel { get { return embeddedFluentAPI.ViewModel; } }
			[EditorBrowsable(EditorBrowsableState.Never)]
			public void BindCommand(string elementID, Expression<Action<TViewModel>> commandSelector) {
				embeddedFluentAPI.BindCommandToElement(Owner, elementID, commandSelector);
			}
			[EditorBrowsable(EditorBrowsableState.Never)]
			public void BindCancelCommand(string elementID, Expression<Action<TViewModel>> commandSelector) {
				embeddedFluentAPI.BindCancelCommandToElement(Owner, elementID, commandSelector);
			}
			/// <summary>
			/// Command bindings target this popup, so they go through its element-click and
			/// enabled-state support.
			/// </summary>
			public void BindCommand(string elementID, Expression<Func<TViewModel, Action>> commandSelector) {
                embeddedFluentAPI.BindCommandToElement(Owner, elementID, commandSelector);
            }
            public void BindCommand(string elementID, Expression<Func<TViewModel, Func<Task>>> asyncCommandSelector) {
                embeddedFluentAPI.BindCommandToElement(Owner, elementID, asyncCommandSelector);
            }
            public void BindCancelCommand(string elementID, Expression<Func<TViewModel, Func<Task>>> asyncCommandSelector) {
                embeddedFluentAPI.BindCancelCommandToElement(Owner, elementID, asyncCommandSelector);
            }
            public IDisposable SetTrigger<TValue>(Expression<Func<TViewModel, TValue>> selectorExpression, Action<TViewModel, TValue> triggerAction) {
                return embeddedFluentAPI.SetTrigger(selectorExpression, triggerAction);
            }
            public IDisposable SetTrigger<TValue>(Expression<Func<TViewModel, TValue>> selectorExpression, Action<TValue> triggerAction) {
                return embeddedFluentAPI.SetTrigger(selectorExpression, triggerAction);
            }
        }
        #endregion
        #region PopupWindow
        /// <summary>
        /// Adapts the popup to WindowService: one instance is both the factory and the only window
        /// it creates. It stores the content control and placement settings, and re-raises the
        /// popup's Closing and Closed events as its own, with itself as sender.
        /// </summary>
        sealed class PopupWindowFactory : IWindowFactory, IViewModelHostWindowFactory, IWindow, IPopupWindow {
            readonly HtmlContentPopup htmlContentPopup;
            Control content;
            FormStartPosition startPosition = FormStartPosition.CenterParent;
            Point? popupLocationCore;
            Size? popupSizeCore;
            /// <summary>
            /// Used when no PopupSize was set.
            /// </summary>
            Size defaultSize = new Size(300, 300);
            /// <summary>
            /// A separate event list for the IWindow Closing and Closed subscribers, keyed by the
            /// popup's static keys.
            /// </summary>
            EventHandlerList Events = new EventHandlerList();
            public PopupWindowFactory(HtmlContentPopup htmlContentPopup) {
                this.htmlContentPopup = htmlContentPopup;
                this.htmlContentPopup.Closing += OnClosing;
                this.htmlContentPopup.Closed += OnClosed;
            }
            /// <summary>
            /// Unsubscribes from the popup, destroys its window and disposes the content control.
            /// </summary>
            void IDisposable.Dispose() {
                htmlContentPopup.Closing -= OnClosing;
                htmlContentPopup.Closed -= OnClosed;
                htmlContentPopup.DestroyWindow();
                DisposeHelper.Dispose(ref content);
                GC.SuppressFinalize(this);
            }
            MVVMContext Context => htmlContentPopup.embeddedContext;
            /// <summary>
            /// Create returns this instance every time, so all windows from one factory share
            /// state.
            /// </summary>
            IWindow IWindowFactory.Create() {
                return this;
            }
            Control IViewModelHostWindowFactory.CreateAndInitializeView(object viewModel, object parameter, object parentViewModel) {
                return Context.CreateViewStub(viewModel, parameter, parentViewModel);
            }
            /// <summary>
            /// The title comes from the MVVM context; setting it has no effect.
            /// </summary>
            string IWindow.Title {
                get => Context == null ? null : MVVMContext.GetTitle(Context) as string;
                set { }
            }
            Control IWindow.Content {
                get => content;
            }
            /// <summary>
            /// Always Normal; assigned states are ignored.
            /// </summary>
            FormWindowState IWindow.WindowState {
                get => FormWindowState.Normal;
                set { }
            }
            FormStartPosition IWindow.StartPosition {
                get => startPosition;
                set => startPosition = value;
            }
            /// <summary>
            /// An unset location or size reads as Point.Empty or Size.Empty, while GetPopupBounds
            /// uses its own defaults for them.
            /// </summary>
            Point IPopupWindow.PopupLocation {
                get => popupLocationCore.GetValueOrDefault();
                set => popupLocationCore = value;
            }
            Size IPopupWindow.PopupSize {
                get => popupSizeCore.GetValueOrDefault();
                set => popupSizeCore = value;
            }
            bool IPopupWindow.DestroyOnHide {
                get => htmlContentPopup.DestroyOnHide;
                set => htmlContentPopup.DestroyOnHide = value;
            }

            void IWindow.Activate() {
                htmlContentPopup.Activate();
            }
            void IWindow.Close() {
                htmlContentPopup.Close();
            }
            event CancelEventHandler IWindow.Closing {
                add { Events.AddHandler(closing, value); }
                remove { Events.RemoveHandler(closing, value); }
            }
            event EventHandler IWindow.Closed {
                add { Events.AddHandler(closed, value); }
                remove { Events.RemoveHandler(closed, value); }
            }
            /// <summary>
            /// Forwards the popup's Closing to IWindow subscribers with the same args, so they can
            /// cancel the popup's close.
            /// </summary>
            void OnClosing(object sender, CancelEventArgs e) {
                if(Events[closing] is CancelEventHandler ev) ev(this, e);
            }
            void OnClosed(object sender, EventArgs e) {
                if(Events[closed] is EventHandler ev) ev(this, e);
            }
            void IWindow.Hide() {
                htmlContentPopup.Hide();
            }
            /// <summary>
            /// Restore shows the popup again only if content was shown before, and uses the default
            /// owner.
            /// </summary>
            void IWindow.Restore() {
                if(content != null)
                    htmlContentPopup.Show(GetDefaultOwner(), GetPopupBounds());
            }
            /// <summary>
            /// Null content is ignored; otherwise the content is stored and the popup shown at the
            /// computed bounds, with the default owner when none is given.
            /// </summary>
            void IWindow.Show(IWin32Window owner, Control content) {
                if(content == null) return;
                this.content = content;
                if(owner == null)
                    htmlContentPopup.Show(GetDefaultOwner(), GetPopupBounds());
                else
                    htmlContentPopup.Show(owner, GetPopupBounds());
            }

            /// <summary>
            /// Returns None without showing anything for null content.
            /// </summary>
            DialogResult IWindow.ShowDialog(IWin32Window owner, Control content) {
                if(content == null) return DialogResult.None;
                this.content = content;
                if(owner == null)
                    return htmlContentPopup.ShowDialog(GetDefaultOwner(), GetPopupBounds());
                else
                    return htmlContentPopup.ShowDialog(owner, GetPopupBounds());
            }
            /// <summary>
            /// Falls back from the container control to the form that XtraBaseForm.GuessOwner
            /// picks.
            /// </summary>
            IWin32Window GetDefaultOwner() {
                return htmlContentPopup.ContainerControl ?? XtraBaseForm.GuessOwner();
            }
            /// <summary>
            /// Bounds come from the container's client area in screen coordinates, or from the
            /// primary screen when there is no container. Outside Manual mode the size is
            /// DPI-scaled and centered in that area; Manual uses the set location, or the area's
            /// top-left corner, with the size unscaled. For example, the default 300×300 at scale
            /// 1.5 becomes 450×450 centered in the container.
            /// </summary>
            Rectangle GetPopupBounds() {
                Control container = htmlContentPopup.ContainerControl;
                Rectangle containerBounds = container == null ?
                    Screen.PrimaryScreen.Bounds :
                    container.RectangleToScreen(container.ClientRectangle);
                Size popupSize = popupSizeCore.GetValueOrDefault(defaultSize);
                if(startPosition != FormStartPosition.Manual) popupSize = AjustPopupSizeByDPI(containerBounds, popupSize);
                if(startPosition == FormStartPosition.Manual) {
                    if(popupLocationCore.HasValue) return new Rectangle(popupLocationCore.Value, popupSize);
                    return new Rectangle(containerBounds.Location, popupSize);
                }
                return PlacementHelper.Arrange(popupSize, containerBounds, ContentAlignment.MiddleCenter);
            }
            /// <summary>
            /// Under per-monitor DPI awareness the factor comes from the monitor nearest the
            /// container's center; otherwise the process-wide factor is used.
            /// </summary>
            static Size AjustPopupSizeByDPI(Rectangle containerBounds, Size popupSize) {
                bool isPerMonitorV2 = DpiAwarenessHelper.Default.IsPerMonitor();
                float scaleFactor = isPerMonitorV2 ? GetDpiForMonitor(containerBounds) : DpiProvider.Default.DpiScaleFactor;
                return ScaleUtils.ScaleSize(popupSize, scaleFactor);
            }
            static float GetDpiForMonitor(Rectangle containerBounds) {
                // Center of the bounds; for example (100, 50, 400, 300) gives (300, 200).
                // MONITOR_DEFAULTTONEAREST still yields a monitor when the point lies off every
                // screen.
                Point containerCenter = new Point(containerBounds.Location.X + containerBounds.Width / 2, containerBounds.Location.Y + containerBounds.Height / 2);
                IntPtr monitor = Utils.Drawing.Helpers.NativeMethods.MonitorFromPoint(containerCenter, Utils.Drawing.Helpers.NativeMethods.MONITORFROMWINDOW_FLAGS.MONITOR_DEFAULTTONEAREST);
                return Utils.Drawing.Helpers.NativeMethods.GetDpiForMonitor(monitor, Utils.Drawing.Helpers.NativeMethods.MONITOR_DPI_TYPE.MDT_DEFAULT);
            }
        }  
        #endregion
    }
}
