// Stand-in for the editor suite's MVVM layer as the library's HTML content popup uses it: the MVVM
// context that creates or takes a view model, its fluent API that binds element clicks to view-model
// commands, the command helper, and the window service over a window factory. A command is a
// delegate, or an object with Execute and CanExecute methods; an element's enabled state is set
// once when bound. No view is looked up: the view made for a view model is an empty control.
using System;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils.Html;

namespace DevExpress.Utils.MVVM {
    public partial interface IViewModelProvider { object ViewModel { get; } }
    public partial interface ISupportCommandBindingForElements<TKey> {
        IDisposable BindCommand(object command, TKey elementId, Func<object> queryCommandParameter);
        IDisposable BindCommand(Expression<Action> commandSelector, object source, TKey elementId, Func<object> queryCommandParameter);
        IDisposable BindCommand<T>(Expression<Action<T>> commandSelector, object source, TKey elementId, Func<T> queryCommandParameter);
    }
    public partial class ViewModelSetEventArgs : EventArgs {
        public ViewModelSetEventArgs(object viewModel) { ViewModel = viewModel; }
        public object ViewModel { get; }
    }
    public delegate void ViewModelSetEventHandler(object sender, ViewModelSetEventArgs e);
    public delegate void ViewModelReleaseEventHandler(object sender, ViewModelSetEventArgs e);

    /// <summary>Creates (or is given) the view model of ViewModelType, once.</summary>
    public partial class MVVMContext : Component, IViewModelProvider {
        object viewModel;
        Type viewModelType;
        public MVVMContext(IContainer container) { container?.Add(this); }
        public ContainerControl ContainerControl { get; set; }
        public Type ViewModelType { get { return viewModelType; } set { if(viewModelType == value) return; ReleaseViewModel(); viewModelType = value; } }
        public bool IsViewModelCreated { get { return viewModel != null; } }
        public object ViewModel {
            get {
                if(viewModel == null && viewModelType != null) SetViewModelCore(Activator.CreateInstance(viewModelType));
                return viewModel;
            }
        }
        public event ViewModelSetEventHandler ViewModelSet;
        public event ViewModelReleaseEventHandler ViewModelRelease;
        public void SetViewModel(Type type, object model) { ReleaseViewModel(); viewModelType = type; SetViewModelCore(model); }
        void SetViewModelCore(object model) { viewModel = model; ViewModelSet?.Invoke(this, new ViewModelSetEventArgs(model)); }
        void ReleaseViewModel() { if(viewModel == null) return; ViewModelRelease?.Invoke(this, new ViewModelSetEventArgs(viewModel)); viewModel = null; }
        public MVVMContextFluentAPI<TViewModel> OfType<TViewModel>() where TViewModel : class { return new MVVMContextFluentAPI<TViewModel>(this); }
        public Control CreateViewStub(object viewModel, object parameter, object parentViewModel) { return new UserControl { Tag = viewModel }; }
        public static object GetTitle(MVVMContext context) { return context?.ViewModel?.GetType().GetProperty("Title")?.GetValue(context.ViewModel); }
        protected override void Dispose(bool disposing) { if(disposing) ReleaseViewModel(); base.Dispose(disposing); }
    }

    /// <summary>Binds commands of the context's view model to clicks on HTML elements of an owner.</summary>
    public sealed partial class MVVMContextFluentAPI<TViewModel> where TViewModel : class {
        readonly MVVMContext context;
        public MVVMContextFluentAPI(MVVMContext context) { this.context = context; }
        public TViewModel ViewModel { get { return context.ViewModel as TViewModel; } }
        void Bind(object owner, string elementID, Action<TViewModel> execute) {
            if(owner is ISupportCommandBindingForElements<string> target) target.BindCommand(new Action(() => execute(ViewModel)), elementID, null);
        }
        public void BindCommandToElement(object owner, string elementID, Expression<Action<TViewModel>> commandSelector) { Bind(owner, elementID, commandSelector.Compile()); }
        /// <summary>
        /// Empty body in this stub, so the element gets no binding; the real fluent API binds the
        /// element's clicks to cancelling the command.
        /// </summary>
        public void BindCancelCommandToElement(object owner, string elementID, Expression<Action<TViewModel>> commandSelector) { }
        public void BindCommandToElement(object owner, string elementID, Expression<Func<TViewModel, Action>> commandSelector) { var get = commandSelector.Compile(); Bind(owner, elementID, vm => get(vm)()); }
        public void BindCommandToElement(object owner, string elementID, Expression<Func<TViewModel, Func<Task>>> asyncCommandSelector) { var get = asyncCommandSelector.Compile(); Bind(owner, elementID, vm => get(vm)()); }
        /// <summary>
        /// Empty here as well: clicks on the element never cancel the asynchronous command, which
        /// the real fluent API does.
        /// </summary>
        public void BindCancelCommandToElement(object owner, string elementID, Expression<Func<TViewModel, Func<Task>>> asyncCommandSelector) { }
        /// <summary>
        /// Runs the trigger action only once, with the current value, and returns a disposable that
        /// does nothing; the real SetTrigger also runs the action again each time the view model's
        /// property changes.
        /// </summary>
        public IDisposable SetTrigger<TValue>(Expression<Func<TViewModel, TValue>> selectorExpression, Action<TViewModel, TValue> triggerAction) {
            var get = selectorExpression.Compile(); triggerAction(ViewModel, get(ViewModel)); return new Unbinder(null);
        }
        /// <summary>
        /// Same single run as the overload above: later changes of the selected property do not
        /// reach the trigger action in this stub.
        /// </summary>
        public IDisposable SetTrigger<TValue>(Expression<Func<TViewModel, TValue>> selectorExpression, Action<TValue> triggerAction) {
            var get = selectorExpression.Compile(); triggerAction(get(ViewModel)); return new Unbinder(null);
        }
    }

    sealed partial class Unbinder : IDisposable {
        Action unbind;
        public Unbinder(Action unbind) { this.unbind = unbind; }
        public void Dispose() { unbind?.Invoke(); unbind = null; }
    }

    /// <summary>Runs a command on the owner's clicks that the filter accepts, and sets the element's enabled state from CanExecute.</summary>
    public static partial class CommandHelper {
        public static IDisposable Bind<TOwner, TArgs>(TOwner owner, Action<TOwner, Action> subscribeElementMouseClick, Action<TOwner, Func<bool>> subscribeUpdateElementState,
            Predicate<TArgs> filterElementMouseClick, object command, Func<object> queryCommandParameter) {
            Func<object> parameter = queryCommandParameter ?? (() => null);
            return BindCore(owner, subscribeElementMouseClick, subscribeUpdateElementState, filterElementMouseClick,
                () => Invoke(command, "Execute", parameter()), () => !(Invoke(command, "CanExecute", parameter()) is bool can) || can);
        }
        public static IDisposable Bind<TOwner, TArgs>(TOwner owner, Action<TOwner, Action> subscribeElementMouseClick, Action<TOwner, Func<bool>> subscribeUpdateElementState,
            Predicate<TArgs> filterElementMouseClick, Expression<Action> commandSelector, object source, Func<object> queryCommandParameter) {
            Action execute = commandSelector.Compile();
            return BindCore(owner, subscribeElementMouseClick, subscribeUpdateElementState, filterElementMouseClick, () => execute(), () => true);
        }
        public static IDisposable Bind<TOwner, T, TArgs>(TOwner owner, Action<TOwner, Action> subscribeElementMouseClick, Action<TOwner, Func<bool>> subscribeUpdateElementState,
            Predicate<TArgs> filterElementMouseClick, Expression<Action<T>> commandSelector, object source, Func<T> queryCommandParameter) {
            Action<T> execute = commandSelector.Compile();
            return BindCore(owner, subscribeElementMouseClick, subscribeUpdateElementState, filterElementMouseClick, () => execute(queryCommandParameter()), () => true);
        }
        static IDisposable BindCore<TOwner, TArgs>(TOwner owner, Action<TOwner, Action> subscribeElementMouseClick, Action<TOwner, Func<bool>> subscribeUpdateElementState,
            Predicate<TArgs> filter, Action execute, Func<bool> canExecute) {
            bool bound = true;
            subscribeElementMouseClick(owner, () => {
                if(bound && DxHtmlElementMouseEventArgs.Current is TArgs args && filter(args) && canExecute()) execute();
            });
            subscribeUpdateElementState(owner, canExecute);
            return new Unbinder(() => bound = false);
        }
        static object Invoke(object command, string method, object parameter) {
            if(command is Delegate action) return method == "Execute" ? action.DynamicInvoke(action.Method.GetParameters().Length == 0 ? new object[0] : new[] { parameter }) : null;
            MethodInfo info = command?.GetType().GetMethods().FirstOrDefault(m => m.Name == method && m.GetParameters().Length <= 1);
            return info?.Invoke(command, info.GetParameters().Length == 0 ? new object[0] : new[] { parameter });
        }
    }
}

namespace DevExpress.Utils.MVVM.Services {
    public partial interface IWindow : IDisposable {
        string Title { get; set; }
        Control Content { get; }
        FormWindowState WindowState { get; set; }
        FormStartPosition StartPosition { get; set; }
        void Activate();
        void Close();
        event CancelEventHandler Closing;
        event EventHandler Closed;
        void Hide();
        void Restore();
        void Show(IWin32Window owner, Control content);
        DialogResult ShowDialog(IWin32Window owner, Control content);
    }
    public partial interface IPopupWindow {
        System.Drawing.Point PopupLocation { get; set; }
        System.Drawing.Size PopupSize { get; set; }
        bool DestroyOnHide { get; set; }
    }
    public partial interface IWindowFactory { IWindow Create(); }
    public partial interface IViewModelHostWindowFactory { Control CreateAndInitializeView(object viewModel, object parameter, object parentViewModel); }

    /// <summary>Shows a view model's view in a window that the factory creates.</summary>
    public partial class WindowService {
        readonly IWin32Window owner;
        readonly IWindowFactory factory;
        WindowService(IWin32Window owner, IWindowFactory factory) { this.owner = owner; this.factory = factory; }
        public static WindowService Create(IWin32Window owner, object windowType, IWindowFactory factory) { return new WindowService(owner, factory); }
        public IWindow Window { get; private set; }
        Control CreateView(object viewModel, object parameter) {
            return (factory as IViewModelHostWindowFactory)?.CreateAndInitializeView(viewModel, parameter, null) ?? new UserControl { Tag = viewModel };
        }
        public void Show(object viewModel, object parameter = null) { Window = factory.Create(); Window.Show(owner, CreateView(viewModel, parameter)); }
        public DialogResult ShowDialog(object viewModel, object parameter = null) { Window = factory.Create(); return Window.ShowDialog(owner, CreateView(viewModel, parameter)); }
        public void Close() { Window?.Close(); }
        public void Hide() { Window?.Hide(); }
    }
}
