/*
 * Builds and runs the dialogs behind color editors. A factory turns the editor's item, the current
 * color and the custom colors into one strategy, choosing the simple form or the advanced dialog,
 * and hands it a newly created dialog. Each strategy keeps that dialog from construction until
 * Dispose. ShowDialog first calls Initialize with the color given at construction and then
 * ShowDialogCore, and GetColor and GetCustomColors read the result back from the dialog
 * afterwards. The XtraForm layers center the form on screen and keep it out of the taskbar, and
 * the color-pick layer also copies the host form's TopMost and raises ColorPickDialogShowing.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.ColorPick.Picker;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Popup {
    /// <summary>
    /// The simple path ignores customColors and passes it only to the standard ColorDialog
    /// strategy.
    /// </summary>
    public class ColorEditDialogFactory : ColorDialogFactoryBase {
        public ColorEditDialogFactory(RepositoryItemColorEdit item) : base(item) { }

        protected override IColorDialogStrategy CreateSimpleDialogStrategy(Color color, int[] customColors) {
            return new SimpleColorDialogStrategy(Item, CreateSimpleColorDialog(), color);
        }

        protected override IColorDialogStrategy CreateAdvancedDialogStrategy(Color color, int[] customColors) {
            return new StandardColorDialogStrategy(Item, CreateStandardColorDialog(), color, customColors);
        }

        /// <summary>
        /// This is a virtual creation hook, so a subclass can supply a configured dialog. The
        /// strategy owns the returned dialog and disposes it together with itself.
        /// </summary>
        protected virtual ColorDialog CreateStandardColorDialog() {
            return new ColorDialog();
        }

        protected virtual SimpleColorPickFrm CreateSimpleColorDialog() {
            return new SimpleColorPickFrm(Item);
        }
    }

    public class ColorPickEditDialogFactory : ColorDialogFactoryBase {
        public ColorPickEditDialogFactory(RepositoryItemColorPickEdit item) : base(item) { }

        /// <summary>
        /// The constructor passes a RepositoryItemColorPickEdit to the base, so this cast matches
        /// the object given there.
        /// </summary>
        public new RepositoryItemColorPickEdit Item { get { return (RepositoryItemColorPickEdit)base.Item; } }

        /// <summary>
        /// Both color-pick strategies drop customColors; their custom colors come back empty from
        /// XtraColorDialogStrategyBase.
        /// </summary>
        protected override IColorDialogStrategy CreateSimpleDialogStrategy(Color color, int[] customColors) {
            return new SimpleColorPickDialogStrategy(Item, CreateSimpleColorDialog(), color);
        }

        protected override IColorDialogStrategy CreateAdvancedDialogStrategy(Color color, int[] customColors) {
            return new FrmColorPickerStrategy(Item, CreateAdvancedColorDialog(), color);
        }

        protected virtual SimpleColorPickFrm CreateSimpleColorDialog() {
            return new SimpleColorPickFrm((RepositoryItemColorEdit)Item);
        }

        protected virtual FrmColorPicker CreateAdvancedColorDialog() {
            return new FrmColorPicker(Item);
        }
    }

    /// <summary>
    /// This is a template for one dialog and one item. The start color is fixed at construction,
    /// and subclasses supply how to set up, show and read the dialog.
    /// </summary>
    public abstract class ColorDialogStrategyBase<TDialog, TItem> : IColorDialogStrategy where TDialog : class, System.IDisposable {
        readonly Color color;
        readonly TItem item;
        TDialog dialog;

        public ColorDialogStrategyBase(TItem item, TDialog dialog, Color color) {
            this.item = item;
            this.dialog = dialog;
            this.color = color;
        }

        public Color GetColor() {
            return GetColorCore();
        }

        public int[] GetCustomColors() {
            return GetCustomColorsCore();
        }

        /// <summary>
        /// Initialize runs before every show, so a second show starts again from the construction
        /// color, not from the color picked last time.
        /// </summary>
        public DialogResult ShowDialog(IWin32Window owner) {
            Initialize(color);
            return ShowDialogCore(owner);
        }

        public void Dispose() {
            Dispose(true);
        }

        /// <summary>
        /// When disposing is false, the dialog is left alone; only an explicit Dispose releases it.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if(disposing) DevExpress.Utils.DisposeHelper.Dispose(ref dialog);
        }

        protected internal abstract int[] GetCustomColorsCore();

        protected internal abstract Color GetColorCore();

        protected internal abstract DialogResult ShowDialogCore(IWin32Window owner);

        protected internal abstract void Initialize(Color color);

        /// <summary>
        /// This is the color handed to the constructor. It stays the same whatever the user picks;
        /// GetColor returns the pick.
        /// </summary>
        public System.Drawing.Color InputColor { get { return color; } }

        protected internal TDialog Dialog { get { return dialog; } }

        protected TItem Item { get { return item; } }
    }

    public abstract class XtraColorDialogStrategyBase<TDialog, TItem> : ColorDialogStrategyBase<TDialog, TItem> where TDialog : XtraForm {
        public XtraColorDialogStrategyBase(TItem item, TDialog dialog, Color color) : base(item, dialog, color) { }
        protected internal override DialogResult ShowDialogCore(IWin32Window owner) {
            // A null owner falls back to whichever form is active when the dialog opens.
            return Dialog.ShowDialog(owner ?? Form.ActiveForm);
        }

        protected internal override int[] GetCustomColorsCore() {
            // These forms keep no custom palette, so they return a shared empty array instead of
            // null.
            return EmptyArray<int>.Instance;
        }

        /// <summary>
        /// The color is not used at this level; subclasses call this first and then assign the
        /// color to their own dialog property.
        /// </summary>
        protected internal override void Initialize(Color color) {
            Dialog.ShowInTaskbar = false;
            Dialog.StartPosition = FormStartPosition.CenterScreen;
        }
    }

    public abstract class XtraColorPickDialogStrategyBase<TDialog> : XtraColorDialogStrategyBase<TDialog,RepositoryItemColorPickEdit> where TDialog : XtraForm {
        public XtraColorPickDialogStrategyBase(RepositoryItemColorPickEdit item, TDialog dialog, Color color) : base(item, dialog, color) { }

        protected internal override void Initialize(Color color) {
            base.Initialize(color);
            // TopMost is only touched when the item is attached to an editor. It then mirrors the
            // host form, and is false when the editor sits on no form.
            if (Item.OwnerEdit != null) Dialog.TopMost = IsTopMost();
        }

        bool IsTopMost() {
            var parent = Item.OwnerEdit.FindForm();
            return parent != null && parent.TopMost;
        }


        protected internal override DialogResult ShowDialogCore(IWin32Window owner) {
            // The event fires on every show, after Initialize, so handlers get a dialog that is
            // already configured and can still adjust it.
            Item.RaiseColorPickDialogShowing(new ColorPickDialogShowingEventArgs(Dialog));
            return base.ShowDialogCore(owner);
        }
    }

    public class StandardColorDialogStrategy : ColorDialogStrategyBase<ColorDialog, RepositoryItemColorEdit> {
        /// <summary>
        /// The palette handed in by the factory is copied into the dialog on each Initialize.
        /// </summary>
        readonly int[] customColors;
        public StandardColorDialogStrategy(RepositoryItemColorEdit item, ColorDialog dialog, Color color, int[] customColors) : base(item, dialog, color) {
            this.customColors = customColors;
        }

        protected internal override void Initialize(Color color) {
            // FullOpen opens the dialog with its custom-color section already expanded.
            Dialog.FullOpen = true;
            Dialog.Color = color;
            Dialog.CustomColors = customColors;
        }

        protected internal override DialogResult ShowDialogCore(IWin32Window owner) {
            return Dialog.ShowDialog(owner);
        }

        /// <summary>
        /// This returns the dialog's palette, so any custom colors the user edited come back to the
        /// caller.
        /// </summary>
        protected internal override int[] GetCustomColorsCore() {
            return Dialog.CustomColors;
        }

        protected internal override Color GetColorCore() {
            return Dialog.Color;
        }
    }

    public class SimpleColorDialogStrategy : XtraColorDialogStrategyBase<SimpleColorPickFrm, RepositoryItemColorEdit> {
        public SimpleColorDialogStrategy(RepositoryItemColorEdit item, SimpleColorPickFrm dialog, Color color) : base(item, dialog, color) { }

        protected internal override void Initialize(Color color) {
            base.Initialize(color);
            Dialog.Color = color;
        }

        protected internal override Color GetColorCore() {
            return Dialog.Color;
        }
    }

    public class SimpleColorPickDialogStrategy : XtraColorPickDialogStrategyBase<SimpleColorPickFrm> {
        public SimpleColorPickDialogStrategy(RepositoryItemColorPickEdit item, SimpleColorPickFrm dialog, Color color) : base(item, dialog, color) { }

        protected internal override void Initialize(Color color) {
            base.Initialize(color);
            Dialog.Color = color;

            // The transparency bar, preview, and icon come from the item's ColorDialogOptions on
            // every show.
            ColorDialogOptions options = Item.ColorDialogOptions;
            Dialog.AllowTransparencyBar = options.AllowTransparency;
            Dialog.ShowPreview = options.ShowPreview;

            // Icons are chosen in order: first FormIconOptions when it has an image or an icon,
            // then FormIcon, and otherwise the icon is hidden.
            if (options.FormIconOptions.HasImage || options.FormIconOptions.Icon!=null) {
                Dialog.IconOptions.Assign(options.FormIconOptions);
                Dialog.ShowIcon = true;
            } else if(options.FormIcon!=null) {
                Dialog.Icon = options.FormIcon;
                Dialog.ShowIcon = true;
            }
            else Dialog.ShowIcon = false;
        }

        protected internal override Color GetColorCore() {
            return Dialog.Color;
        }
    }

    public class FrmColorPickerStrategy : XtraColorPickDialogStrategyBase<FrmColorPicker> {
        public FrmColorPickerStrategy(RepositoryItemColorPickEdit item, FrmColorPicker dialog, Color color) : base(item, dialog, color) { }

        /// <summary>
        /// FrmColorPicker keeps its value in SelectedColor, so both writing and reading use that
        /// property instead of Color.
        /// </summary>
        protected internal override void Initialize(Color color) {
            base.Initialize(color);
            Dialog.SelectedColor = color;
        }

        protected internal override Color GetColorCore() {
            return Dialog.SelectedColor;
        }
    }
}
