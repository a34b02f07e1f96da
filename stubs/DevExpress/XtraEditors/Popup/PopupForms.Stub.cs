// Stand-in for the editor suite's popup forms that the library's colour popup and combo-box list
// popup build on: the popup form base (its embedded control, size, result value and key and mouse
// hooks), the colour popup's builder with its tab control, colour list and cells, the popup list
// box and its form, and the tab control's selected page. The forms are plain: the builder's
// embedded control is the tab control, and the result value is the owner's colour.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.DPI;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraTab {
    public partial class XtraTabControl {
        public XtraTabPage SelectedTabPage { get; set; }
    }
}

namespace DevExpress.XtraEditors {
    public enum ScrollUIMode { Default, Desktop, Touch, TouchOverlap }
    public partial class ScrollBarBase {
        /// <summary>
        /// Always Desktop in this stub, whatever the scroll bar. The suite takes the mode from its
        /// scroll settings, so touch and overlap scroll bars never appear here.
        /// </summary>
        public static ScrollUIMode GetUIMode(ScrollBarBase scrollBar) { return ScrollUIMode.Desktop; }
    }
    public partial class ListBoxScrollInfo { public ScrollBarBase VScroll { get; } = new VScrollBar(); }

    public partial class BaseListBoxControl {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public int ItemHeight { get; set; } = BaseListBoxViewInfo.ItemHeight;
        public bool IsMeasureItemAssigned { get { return false; } }
        public bool IsItemAutoHeight { get { return false; } }
        public ListBoxScrollInfo ScrollInfo { get; } = new ListBoxScrollInfo();
        /// <summary>The item's text width in the list box's font.</summary>
        public int CalcItemWidth(GraphicsInfo info, object item) { return TextRenderer.MeasureText(Convert.ToString(item), Appearance.Font).Width; }
        protected virtual void OnLoaded() { }
    }

    public partial interface ISupportToolTipsForm {
        bool ShowToolTipsWhenInactive { get; }
        bool ShowToolTipsFor(Form form);
    }
    public partial interface IPopupColorEdit {
        bool IsPopupOpen { get; }
        void ClosePopup();
        Color Color { get; }
        object EditValue { get; }
        void OnColorChanged();
        Popup.ColorEditTabControlBase CreateTabControl();
        UserLookAndFeel LookAndFeel { get; }
        Popup.ColorListBox CreateColorListBox();
    }
}

namespace DevExpress.Utils {
    public partial class AppearanceObject {
        public int GetFontHeight(GraphicsCache cache) { return Font.Height; }
    }
}

namespace DevExpress.Utils.Drawing {
    public partial class GraphicsInfo {
        public GraphicsCache AddGraphicsCache(Graphics graphics, ScaleHelper scale) { return AddGraphics(graphics, scale); }
    }
}

namespace DevExpress.XtraEditors.ViewInfo {
    public partial class BaseListBoxViewInfo {
        public int popupSizeCalculation;
        public int FocusedItemIndex { get; set; } = -1;
        public Padding GetContentPadding() { return new Padding(1); }
        public Size GetItemSize(int index) { return new Size(ClientRect.Width, ItemHeight); }
    }
}

namespace DevExpress.XtraEditors.Popup {
    /// <summary>The popup form base: its owner's settings and look, its content, size and result.</summary>
    public partial class PopupBaseForm {
        public RepositoryItem Properties { get { return OwnerEdit?.Properties; } }
        public UserLookAndFeel LookAndFeel { get { return (OwnerEdit as BaseEdit)?.LookAndFeel ?? UserLookAndFeel.Default; } }
        protected virtual Size MinFormSize { get { return new Size(10, 10); } }
        protected virtual Control EmbeddedControl { get { return null; } }
        public virtual object ResultValue { get { return OwnerEdit?.EditValue; } }
        public virtual bool FormContainsFocus { get { return ContainsFocus; } }
        /// <summary>
        /// Only sets the size and updates view info, and never makes the form visible. The suite's
        /// popup form is displayed at this point.
        /// </summary>
        public virtual void ShowPopupForm() { Size = CalcFormSizeCore(); UpdateDelayedViewInfo(); }
        public virtual void HidePopupForm() { Hide(); }
        protected virtual void UpdateDelayedViewInfo() { }
        protected virtual Size CalcFormSizeCore() { return CalcFormSize(EmbeddedControl?.Size ?? MinFormSize); }
        protected Size CalcFormSize(Size contentSize) { return new Size(Math.Max(MinFormSize.Width, contentSize.Width + 2), Math.Max(MinFormSize.Height, contentSize.Height + 2)); }
        public virtual bool AllowMouseClick(Control control, Point mousePosition) { return control == this || Contains(control); }
        public virtual void ProcessKeyDown(KeyEventArgs e) { }
    }

    public partial class ColorEditTabControlBase : DevExpress.XtraTab.XtraTabControl { }
    public partial class ColorListBox : ListBox { }
    public partial class InnerColorListControl : Control { }
    public partial class ColorCellsControl : Control { public bool LockFocus { get; set; } }

    /// <summary>Builds the colour popup's content: a tab control (the embedded control) with the cells page.</summary>
    public partial class PopupColorBuilder {
        readonly IPopupColorEdit owner;
        public PopupColorBuilder(IPopupColorEdit owner) {
            this.owner = owner;
            TabControl = owner.CreateTabControl();
            TabControl.SelectedTabPage = new DevExpress.XtraTab.XtraTabPage();
            TabControl.SelectedTabPage.Controls.Add(CellsControl);
            TabControl.Controls.Add(TabControl.SelectedTabPage);
        }
        public ColorEditTabControlBase TabControl { get; }
        public ColorCellsControl CellsControl { get; } = new ColorCellsControl();
        public Control EmbeddedControl { get { return TabControl; } }
        public object ResultValue { get { return owner.Color; } }
        public Size CalcContentSize() { return new Size(200, 180); }
        public void OnShowPopup() { }
        public void ProcessKeyDown(KeyEventArgs e) { if(e.KeyCode == Keys.Escape) owner.ClosePopup(); }
    }

    public partial class SimplePopupListBox : BaseListBoxControl { }
    public partial class PopupListBox : SimplePopupListBox {
        public PopupListBox(PopupListBoxForm ownerForm) { OwnerForm = ownerForm; }
        public PopupListBoxForm OwnerForm { get; }
    }
    public partial class PopupListBoxForm : PopupBaseForm {
        public PopupListBoxForm(ComboBoxEdit ownerEdit) : base(ownerEdit) { }
        PopupListBox listBox;
        public PopupListBox ListBox { get { return listBox ?? (listBox = CreateListBox()); } }
        protected virtual PopupListBox CreateListBox() { return new PopupListBox(this); }
    }
}
