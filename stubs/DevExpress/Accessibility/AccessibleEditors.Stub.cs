// Stand-in for the editor suite's controls and interfaces that the library's accessible objects
// and look-up popup rows describe: the check, toggle, rating, button, drop-down button, progress,
// marquee and token editors, the data navigator, the grid row, cell and footer interfaces, and the
// look-up popup's view info and cells. Each keeps only the state its accessible object reads; the
// token editor's value also maps to its selected tokens and back.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Accessibility;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.Accessibility {
    public partial interface IAccessibleGridRowCell { }
    public partial interface IAccessibleGridRow {
        bool HasSummary { get; }
        int SummaryCount { get; }
        FooterCellAccessibleObject GetSummary(int index);
        int Index { get; }
        string GetName();
        string GetValue();
        AccessibleStates GetState();
        int CellCount { get; }
        IAccessibleGridRowCell GetCell(int index);
        string GetDefaultAction();
        void DoDefaultAction();
        Rectangle Bounds { get; }
        bool HasFooter { get; }
        int FooterCount { get; }
        GridFooterPanelAccessibleObject GetFooter(int index);
        AccessibleRole Role { get; }
    }
    public partial interface IAccessibleFooterCell {
        bool Visible { get; }
        Rectangle Bounds { get; }
        string Name { get; }
        string Value { get; }
    }
    public partial interface IAccessibleFooterPanelOwner {
        Rectangle PanelBounds { get; }
        int CellCount { get; }
        IAccessibleFooterCell GetCell(int index);
    }
    public partial class ButtonAccessible : BaseAccessible {
        protected override AccessibleRole GetRole() { return AccessibleRole.PushButton; }
        protected override string GetDefaultAction() { return GetString(AccStringId.DefaultActionClick); }
    }
}

namespace DevExpress.XtraEditors.Repository {
    public partial class RepositoryItem {
        public bool Enabled { get { return OwnerEdit == null || OwnerEdit.Enabled; } }
    }
    public partial class RepositoryItemCheckEdit {
        public bool IsRadioButton { get; set; }
    }
    public partial class RepositoryItemToggleSwitch : RepositoryItemCheckEdit {
        public bool ShowText { get; set; } = true;
        public string OnText { get; set; } = "On";
        public string OffText { get; set; } = "Off";
    }
    public partial class RepositoryItemRatingControl : RepositoryItem { }
    public partial class RepositoryItemMarqueeProgressBar : RepositoryItemBaseProgressBar { }
}

namespace DevExpress.XtraEditors.ViewInfo {
    public partial class ProgressBarViewInfo : ProgressBarBaseViewInfo {
        public ProgressBarViewInfo(RepositoryItem item) : base(item) { }
        /// <summary>The progress in whole percent.</summary>
        public int GetPercents() { return (int)Math.Round(ProgressInfo.Percent * 100); }
    }
    public partial class BaseButtonViewInfo : BaseStyleControlViewInfo {
        public BaseButtonViewInfo(BaseStyleControl owner) : base(owner) { }
        public ObjectState State { get; set; }
        public DropDownButtonInfo ButtonInfo { get; } = new DropDownButtonInfo();
        public partial class DropDownButtonInfo { public ObjectInfoArgs ArrowButtonInfo { get; } = new ObjectInfoArgs(); }
    }
    public partial class LookUpEditViewInfo : PopupBaseEditViewInfo {
        public LookUpEditViewInfo(RepositoryItem item) : base(item) { }
    }
    public partial class TokenEditViewInfo : BaseEditViewInfo {
        public TokenEditViewInfo(RepositoryItem item) : base(item) { }
        public Rectangle ContentRect { get; set; }
        /// <summary>The view info of each token shown, by token.</summary>
        public Dictionary<TokenEditToken, TokenEditTokenInfo> Items { get; } = new Dictionary<TokenEditToken, TokenEditTokenInfo>();
    }
    public partial class TokenEditTokenInfo { public Rectangle Bounds { get; set; } }
    public partial class NavigatorButtonViewInfo { public Rectangle Bounds { get; set; } }
}

namespace DevExpress.XtraEditors {
    public partial class CheckEdit {
        /// <summary>
        /// The check state here follows only Checked, so it is never Indeterminate, unlike the real
        /// CheckEdit, which reports Indeterminate when grayed states are allowed.
        /// </summary>
        public CheckState CheckState { get { return Checked ? CheckState.Checked : CheckState.Unchecked; } }
        public void Toggle() { Checked = !Checked; }
    }
    public partial class ToggleSwitch : CheckEdit {
        protected override void CreateRepositoryItem() { fProperties = new RepositoryItemToggleSwitch(); fProperties.SetOwnerEdit(this); }
        public bool IsOn { get { return Checked; } set { Checked = value; } }
    }
    public partial class RatingControl : BaseEdit {
        protected override void CreateRepositoryItem() { fProperties = new RepositoryItemRatingControl(); fProperties.SetOwnerEdit(this); }
        public decimal Rating { get; set; }
    }
    public partial class MarqueeProgressBarControl : ProgressBarBaseControl {
        protected override void CreateRepositoryItem() { fProperties = new RepositoryItemMarqueeProgressBar(); fProperties.SetOwnerEdit(this); }
    }

    public partial class BaseButton {
        public BaseButton() { ViewInfo = new BaseButtonViewInfo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public DialogResult DialogResult { get; set; }
        public BaseButtonViewInfo ViewInfo { get; }
        public virtual void PerformClick() { OnClick(EventArgs.Empty); }
        public void FireClick() { OnClick(EventArgs.Empty); }
    }
    public partial class DropDownButton : SimpleButton {
        public bool IsSplitButtonVisible { get; set; } = true;
        public bool IsOpened { get; private set; }
        /// <summary>
        /// Opening here only sets IsOpened and shows nothing, unlike the real DropDownButton, which
        /// displays its drop-down control.
        /// </summary>
        public void ShowDropDown() { IsOpened = true; }
        public void HideDropDown() { IsOpened = false; }
        public void OnArrowClick() { if(IsOpened) HideDropDown(); else ShowDropDown(); }
    }
    public partial class XtraMessageBoxForm : XtraForm { }

    /// <summary>
    /// A token editor: the tokens selected and the ones checked in it. Its value and the selected
    /// tokens follow each other both ways through the value mapper of Properties.EditValueType.
    /// </summary>
    public partial class TokenEdit : BaseEdit {
        readonly TextBox maskBox = new TextBox();
        object editValue;
        bool settingValue;
        public TokenEdit() {
            CheckedItems = new TokenEditCheckedItemCollection(Properties);
            SelectedItems.ListChanged += (s, e) => { if(!settingValue) UpdateEditValue(e); };
        }
        TokenEditValueMapperBase CreateMapper() {
            switch(Properties.EditValueType) {
                case TokenEditValueType.List: return new TokenEditListEditValueMapper();
                case TokenEditValueType.Enum: return new TokenEditEnumEditValueMapper();
                default: return new TokenEditStringEditValueMapper();
            }
        }
        public override object EditValue {
            get { return editValue; }
            set {
                TokenEditSelectedItemCollection tokens = CreateMapper().GetTokens(Properties, value);
                editValue = value;
                settingValue = true;
                SelectedItems.Assign(tokens);
                settingValue = false;
                OnEditValueChanged();
            }
        }
        void UpdateEditValue(ListChangedEventArgs e) {
            TokenEditValueMapperBase mapper = CreateMapper();
            if(mapper is TokenEditListEditValueMapper list) list.updateListArgs = e;
            if(mapper.TryUpdateEditValue(Properties, SelectedItems, editValue, out object value)) { editValue = value; OnEditValueChanged(); }
        }
        protected override void CreateRepositoryItem() { fProperties = new RepositoryItemTokenEdit(); fProperties.SetOwnerEdit(this); }
        protected override BaseEditViewInfo CreateViewInfo() { return new TokenEditViewInfo(Properties); }
        public new RepositoryItemTokenEdit Properties { get { return (RepositoryItemTokenEdit)base.Properties; } }
        public new TokenEditViewInfo ViewInfo { get { return (TokenEditViewInfo)base.ViewInfo; } }
        public TokenEditSelectedItemCollection SelectedItems { get { return Properties.SelectedItems; } }
        public TokenEditCheckedItemCollection CheckedItems { get; }
        public string EditText { get { return maskBox.Text; } }
        public override string Text { get { return maskBox.Text; } set { maskBox.Text = value ?? string.Empty; } }
        public bool AdvancedMode { get; set; }
        public TextBox MaskBox { get { return maskBox; } }
    }

    public partial class NavigatorButtonBase {
        public bool Visible { get; set; } = true;
        public string ViewInfoHint { get; set; }
        public bool ViewInfoEnabled { get; set; } = true;
    }
    public partial class NavigatorButtonsViewInfo {
        /// <summary>
        /// This stub returns a new view info with empty bounds on each call, so every button
        /// reports Rectangle.Empty, unlike the real navigator, which gives the bounds where the
        /// button is drawn.
        /// </summary>
        public NavigatorButtonViewInfo GetButtonViewInfo(NavigatorButtonBase button) { return new NavigatorButtonViewInfo(); }
    }
    public partial class NavigatorButtonsBase {
        public List<NavigatorButtonBase> ButtonCollection { get; } = new List<NavigatorButtonBase>();
        public List<NavigatorButtonBase> CustomButtons { get; } = new List<NavigatorButtonBase>();
        public NavigatorButtonsViewInfo ViewInfo { get; } = new NavigatorButtonsViewInfo();
        public event EventHandler<NavigatorButtonBase> ButtonClick;
        /// <summary>
        /// Clicking here only raises ButtonClick with the button itself, unlike the real navigator,
        /// which also carries out the button's action unless a handler marks the click handled.
        /// </summary>
        public void DoClick(NavigatorButtonBase button) { ButtonClick?.Invoke(this, button); }
    }
    public partial class NavigatorViewInfo { public string Text { get; set; } = string.Empty; public string GetText() { return Text; } }
    public partial class NavigatorBase : BaseStyleControl {
        public NavigatorButtonsBase ButtonsCore { get; } = new NavigatorButtonsBase();
        public NavigatorViewInfo ViewInfo { get; } = new NavigatorViewInfo();
    }

    /// <summary>Custom-draw arguments of an editor: the cache and the default drawing.</summary>
    public abstract partial class BaseEditCustomDrawArgs : EventArgs {
        Action<BaseEditCustomDrawArgs> defaultDraw;
        protected BaseEditCustomDrawArgs(GraphicsCache cache) { Cache = cache; }
        public GraphicsCache Cache { get; }
        public bool Handled { get; set; }
        protected void SetDefaultDraw(Action<BaseEditCustomDrawArgs> draw) { defaultDraw = draw; }
        protected virtual DevExpress.Utils.Html.DxHtmlPainterArgs ToHtmlPainterArgs() { return new DevExpress.Utils.Html.DxHtmlPainterArgs { Cache = Cache }; }
    }
}

namespace DevExpress.Utils.Html {
    public partial class DxHtmlPainterArgs {
        public GraphicsCache Cache { get; set; }
        public Rectangle Bounds { get; set; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; set; }
        public AppearanceObject Appearance { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls {
    public partial class LookUpColumnInfoCollection {
        public int VisibleCount { get { int n = 0; foreach(LookUpColumnInfo c in List) if(c.Visible) n++; return n; } }
    }
}

namespace DevExpress.XtraEditors.Repository {
    public partial class RepositoryItemLookUpEdit {
        public bool IsMultiSelectMode { get; set; }
        readonly HashSet<int> selectedRows = new HashSet<int>();
        public bool IsRowSelected(int row) { return selectedRows.Contains(row); }
        public void ToggleIsSelected(int row) { if(!selectedRows.Remove(row)) selectedRows.Add(row); }
    }
}

namespace DevExpress.XtraEditors.Popup {
    public partial class LookupPopupAccessibleObject {
        /// <summary>A cell of a popup row: its column's caption and its text.</summary>
        public partial class LookUpCell : IAccessibleGridRowCell {
            public LookUpCell(LookUpRowInfo row, int index) { Row = row; Index = index; }
            public LookUpRowInfo Row { get; }
            public int Index { get; }
            public string Name { get { return Row.GetCellName(Index); } }
            public string Value { get { return Row.GetCellValue(Index); } }
        }
    }

    public partial class PopupLookUpEditForm {
        public RepositoryItemLookUpEdit Properties { get { return OwnerEdit?.Properties as RepositoryItemLookUpEdit; } }
        public int SelectedIndex { get; set; } = -1;
    }

    /// <summary>The popup's headers (one per visible column, in order), row cells and selection.</summary>
    public partial class PopupLookUpEditFormViewInfo {
        public LookUpColumnHeaderObjectInfoArgs GetHeaderInfo(int index) {
            var columns = new List<LookUpColumnInfo>();
            foreach(LookUpColumnInfo column in Form.Properties.Columns) if(column.Visible) columns.Add(column);
            if(index < 0 || index >= columns.Count) return null;
            return new LookUpColumnHeaderObjectInfoArgs(columns[index]) { Caption = columns[index].Caption };
        }
        public string GetCellStringCore(LookUpColumnHeaderObjectInfoArgs header, int row) {
            return Convert.ToString(Form.Properties.DataAdapter.GetValueAtIndex(header.Column.FieldName, row));
        }
        /// <summary>
        /// The cell index is ignored here, so every cell of a row reports the whole row's bounds,
        /// unlike the real popup, which gives each column's cell its own bounds.
        /// </summary>
        public Rectangle GetCellBounds(LookUpRowInfo row, int cellIndex) { return row.Bounds; }
        public bool GetIsSelected(LookUpRowInfo row) { return Form.Properties.IsMultiSelectMode ? Form.Properties.IsRowSelected(row.RowIndex) : Form.SelectedIndex == row.RowIndex; }
        public CheckState GetRowCheckState(LookUpRowInfo row) { return Form.Properties.IsRowSelected(row.RowIndex) ? CheckState.Checked : CheckState.Unchecked; }
    }
}
