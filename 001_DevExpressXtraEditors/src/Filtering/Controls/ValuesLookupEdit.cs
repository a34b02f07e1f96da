/*
 * Provides a lookup editor for picking filter values, with its repository item, view info,
 * painter, popup form and a date editor. The edit routes presses of its buttons: a clear button
 * empties the value, a calendar button shows a separate InnerPopupEdit placed near it, and any
 * non-default button opens the lookup popup. Typing runs inside a counter on the repository item,
 * which makes value-change events buffered while text is processed. Masked input on non-text
 * columns that does not yet match is kept from reaching the edit value. The popup enlarges rows
 * for per-row data images in the display column and draws them, unless the data source forces HTML
 * drawing, in which case only HTML text is drawn.
 */
using System;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Data.Helpers;
using DevExpress.Utils.Design;
using DevExpress.Utils.Filtering;
using DevExpress.Utils.Filtering.Internal;
using DevExpress.XtraEditors.ColumnFilter;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace DevExpress.XtraEditors.Filtering.Controls {
    /// <summary>
    /// Paired with RepositoryItemsValuesLookupEdit in both directions: this control creates that
    /// item in CreateRepositoryItem, and the item's CreateEditor returns this type.
    /// </summary>
    [ToolboxItem(false)]
    public sealed class ValuesLookupEdit : LookUpEdit {
        public ValuesLookupEdit() {
        }
        protected sealed override void CreateRepositoryItem() {
            fProperties = new RepositoryItemsValuesLookupEdit();
            fProperties.SetOwnerEdit(this);
        }
        public sealed override string EditorTypeName {
            get { return "ValuesLookupEdit"; }
        }
        /// <summary>
        /// Hides the base Properties with a typed view; for the item created by
        /// CreateRepositoryItem the as-cast always succeeds.
        /// </summary>
        [
        DXCategory(CategoryName.Properties),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        SmartTagSearchNestedProperties
        ]
        public new RepositoryItemsValuesLookupEdit Properties {
            get {
                return base.Properties as RepositoryItemsValuesLookupEdit;
            }
        }
        /// <summary>
        /// A ClearButton empties the value, a CalendarButton opens InnerPopupEdit, and any button
        /// that is not an IDefaultEditorButton opens the lookup popup; an IDefaultEditorButton of
        /// another type does nothing here.
        /// </summary>
        protected override void OnDefaultPressButton(DevExpress.XtraEditors.Drawing.EditorButtonObjectInfoArgs buttonInfo) {
            var btn = buttonInfo.Button as DevExpress.XtraEditors.Repository.IDefaultEditorButton;
            if (btn != null) {
                if (btn is DevExpress.XtraEditors.Repository.ClearButton) {
                    this.ActionClear();
                }
                if (btn is DevExpress.XtraEditors.Repository.CalendarButton) {
                    this.ActionCalendar(buttonInfo);
                }
            } else {
                this.ActionShowPopup(buttonInfo);
            }
        }
        /// <summary>
        /// BeginInit and EndInit bracket the reset so the value and the data image context change
        /// as one update; the forced hiding of the null prompt is cleared first so the prompt can
        /// show again once EditValue is null.
        /// </summary>
        void ActionClear() {
            this.Properties.BeginInit();
            if (this.ViewInfo != null) {
                this.ViewInfo.ResetForceHideNullValuePrompt();
            }
            EditValue = null;
            this.Properties.UpdateDataImagesContextImage(null);
            this.Properties.EndInit();
        }
        /// <summary>
        /// Editor opened by the calendar button; while it is null, that button does nothing. Its Y
        /// position is kept and only X is recomputed on each press.
        /// </summary>
        public PopupBaseEdit InnerPopupEdit { get; set; }
        void ActionCalendar(DevExpress.XtraEditors.Drawing.EditorButtonObjectInfoArgs buttonInfo) {
            if (InnerPopupEdit == null) return;
            InnerPopupEdit.Location = new Point(this.GetLocationX(buttonInfo), InnerPopupEdit.Location.Y);
            InnerPopupEdit.ShowPopup();
        }
        /// <summary>
        /// Shifts the inner editor right by the button's X only when the sum stays below this
        /// control's width. For example, inner X 10, button X 100 and Width 150 give 110, while
        /// inner X 60 gives 160, which is not below 150, so X stays 60.
        /// </summary>
        int GetLocationX(DevExpress.XtraEditors.Drawing.EditorButtonObjectInfoArgs buttonInfo) {
            var left = InnerPopupEdit.Location.X;
            var btnRight = buttonInfo.Bounds.X;
            if (left + btnRight < this.Width)
                left += btnRight;
            return left;
        }
        /// <summary>
        /// A null or string column type counts as textual, meaning the typed text is itself the
        /// value.
        /// </summary>
        bool IsTextualLookup { get { return Properties.ColumnType == null || Properties.ColumnType == typeof(string); } }
        /// <summary>
        /// Textual lookups take the typed text as the new value; other column types take the value
        /// produced by WorkingStrategy's inner editor.
        /// </summary>
        protected override object EditorTextToEditValue(KeyPressHelper helper) {
            if (IsTextualLookup) return helper.Text;
            return WorkingStrategy.InnerEditorGetEditValue();
        }
        /// <summary>
        /// With masked input on a non-text column, a mask-box change whose text does not match
        /// (IsMatch false) is dropped, so a partly typed number or date does not reach EditValue;
        /// textual columns always pass through.
        /// </summary>
        protected override void OnMaskBox_ValueChanged(object sender, System.EventArgs e) {
            if (Properties.UseMaskedInput && WorkingStrategy.IsMatch == false && IsTextualLookup == false)
                return;
            base.OnMaskBox_ValueChanged(sender, e);
        }
        /// <summary>
        /// Same guard as OnMaskBox_ValueChanged, applied to value changes arriving from the
        /// controller.
        /// </summary>
        protected internal override void OnControllerValueChanged(System.Func<object> controllerGetEditValue) {
            if (Properties.UseMaskedInput && WorkingStrategy.IsMatch == false && IsTextualLookup == false)
                return;
            base.OnControllerValueChanged(controllerGetEditValue);
        }
        /// <summary>
        /// Raises the item's counter around the base text processing so EditValueChangedFiringMode
        /// reports Buffered; being a counter, it stays above zero through nested calls.
        /// </summary>
        protected override void ProcessText(KeyPressHelper helper, bool canImmediatePopup, char pressedKey, bool partialSearch) {
            ++Properties.isInTextProcessing;
            base.ProcessText(helper, canImmediatePopup, pressedKey, partialSearch);
            --Properties.isInTextProcessing;
        }
        /// <summary>
        /// Runs after the base handling so the data image context follows the new EditValue;
        /// ActionClear passes null to the same method directly.
        /// </summary>
        protected override void OnEditValueChanged() {
            base.OnEditValueChanged();
            this.Properties.UpdateDataImagesContextImage(EditValue);
        }
        protected override PopupBaseForm CreatePopupForm() {
            return new ValuesLookupForm(this);
        }
        /// <summary>
        /// Popup form with no minimum size, using its own view info and painter to size and draw
        /// per-row data images.
        /// </summary>
        sealed class ValuesLookupForm : PopupLookUpEditForm {
            public ValuesLookupForm(LookUpEdit ownerEdit) : base(ownerEdit) {
            }
            protected override System.Drawing.Size DefaultMinFormSize { get { return Size.Empty; } }
            protected override PopupBaseFormViewInfo CreateViewInfo() {
                return new ValuesLookupFormViewInfo(this);
            }
            protected override PopupBaseFormPainter CreatePainter() {
                return new ValuesLookupFormPainter();
            }
            sealed class ValuesLookupFormViewInfo : PopupLookUpEditFormViewInfo {
                /// <summary>
                /// Extra height added to an image when sizing rows, also passed as the indent when
                /// placing images; recomputed on each CalcGridRows from a base of 2 through
                /// ScaleInteger.
                /// </summary>
                internal int dataImageIndent;
                public ValuesLookupFormViewInfo(ValuesLookupForm form) : base(form) {
                }
                /// <summary>
                /// Computed before base.CalcGridRows so the value is current for the base row
                /// layout and for later painting.
                /// </summary>
                protected override void CalcGridRows() {
                    this.dataImageIndent = ScaleInteger(2);
                    base.CalcGridRows();
                }
                /// <summary>
                /// For the display-member column of an item with data images, the row grows to fit
                /// the image plus the indent, and base handling is skipped. For example, image
                /// height 16, indent 2 and row height 15 give 18, and a row height of 20 stays 20.
                /// An empty image size leaves the row alone without calling the base; other columns
                /// use the base logic.
                /// </summary>
                protected override void CalcRowCellImage(LookUpRowInfo ri, LookUpColumnHeaderObjectInfoArgs header) {
                    var lookup = this.Form.Properties;
                    if (lookup != null && lookup.HasDataImages && header.Column.FieldName == lookup.DisplayMember) {
                        DevExpress.Utils.HorzAlignment align;
                        Size imageSize = lookup.GetDataImagesLookupImageSize(out align);
                        if (!imageSize.IsEmpty) {
                            ri.Bounds = new Rectangle(ri.Bounds.Left, ri.Bounds.Top, ri.Bounds.Width, Math.Max(imageSize.Height + this.dataImageIndent, ri.Bounds.Height));
                            return;
                        }
                    } else
                        base.CalcRowCellImage(ri, header);
                }
            }
            sealed class ValuesLookupFormPainter : PopupLookUpFormPainter {
                /// <summary>
                /// Unless HTML drawing is forced, the image rectangle is set before the base draws
                /// the cell, so that DrawCellText can find a non-empty CellImageRect.
                /// </summary>
                protected override void DrawCell(LookUpCustomDrawCellArgs drawArgs, PopupLookUpEditFormViewInfo vi) {
                    var lookup = vi.Form.Properties as RepositoryItemsValuesLookupEdit;
                    if (lookup.GetHtmlDrawForced() == false)
                        UpdateDataImageRect(drawArgs, vi);
                    base.DrawCell(drawArgs, vi);
                }
                /// <summary>
                /// Forced HTML mode draws only the display text as HTML, with no data image and no
                /// base text drawing; otherwise the image is drawn first and the base then draws
                /// the text.
                /// </summary>
                protected override void DrawCellText(LookUpCustomDrawCellArgs args, PopupLookUpEditFormViewInfo vi) {
                    var lookup = vi.Form.Properties as RepositoryItemsValuesLookupEdit;
                    if (lookup.GetHtmlDrawForced() == false) {
                        DrawDataImage(args, lookup);
                        base.DrawCellText(args, vi);
                    } else
                        args.DrawHtmlText(args.DisplayText);
                }
                /// <summary>
                /// Passes the scaled indent and the right-to-left flag; the cast relies on the view
                /// info coming from this form's CreateViewInfo.
                /// </summary>
                void UpdateDataImageRect(LookUpCustomDrawCellArgs drawArgs, PopupLookUpEditFormViewInfo vi) {
                    var lookup = vi.Form.Properties as RepositoryItemsValuesLookupEdit;
                    if (lookup != null && lookup.HasDataImages)
                        drawArgs.UpdateCellImageRect(lookup, ((ValuesLookupFormViewInfo)vi).dataImageIndent, vi.IsRightToLeft);
                }
                /// <summary>
                /// Fetches the image for the row key in Selected or Normal state, draws it only
                /// when a rectangle was reserved and the image is not null, then passes it to
                /// DestroyImageListImage.
                /// </summary>
                void DrawDataImage(LookUpCustomDrawCellArgs args, DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lookup) {
                    if (lookup != null && lookup.HasDataImages && (!args.CellImageRect.IsEmpty)) {
                        var image = lookup.GetDataImagesLookupImage(args.RowKey, args.IsRowSelected ? DevExpress.Utils.Drawing.ObjectState.Selected : DevExpress.Utils.Drawing.ObjectState.Normal);
                        if (image != null) args.Cache.DrawImage(image, args.CellImageRect);
                        DevExpress.Utils.ImageCollection.DestroyImageListImage(image);
                    }
                }
            }
        }
    }
    [ToolboxItem(false)]
    public class RepositoryItemsValuesLookupEdit : DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit {
        /// <summary>
        /// Nesting counter raised by ValuesLookupEdit.ProcessText; any value above zero switches
        /// EditValueChangedFiringMode to Buffered.
        /// </summary>
        internal int isInTextProcessing;
        public sealed override string EditorTypeName {
            get { return "ValuesLookupEdit"; }
        }
        public sealed override System.Type GetEditorType() {
            return typeof(ValuesLookupEdit);
        }
        public sealed override DevExpress.XtraEditors.BaseEdit CreateEditor() {
            return new ValuesLookupEdit();
        }
        protected sealed override DevExpress.XtraEditors.Repository.RepositoryItem CreateRepositoryItem() {
            return new RepositoryItemsValuesLookupEdit();
        }
        protected internal sealed override DevExpress.Accessibility.BaseAccessible CreateAccessibleInstance() {
            return new DevExpress.Accessibility.LookUpEditAccessible(this);
        }
        public sealed override DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo CreateViewInfo() {
            return new RepositoryItemsValuesLookupEditViewInfo(this);
        }
        public sealed override DevExpress.XtraEditors.Drawing.BaseEditPainter CreatePainter() {
            return new RepositoryItemsValuesLookupEditPainter();
        }
        /// <summary>
        /// Always reports NullValuePrompt and ignores assignments, so the prompt is the only source
        /// of empty-value text; the property is hidden from the designer and from serialization.
        /// </summary>
        [
        System.ComponentModel.Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        DefaultValue("")
        ]
        public override string NullText {
            get {
                return NullValuePrompt;
            }
            set { }
        }
        protected internal override bool GetAllowHtmlDraw() {
            if (GetHtmlDrawForced()) return true;
            return base.GetAllowHtmlDraw();
        }
        /// <summary>
        /// HTML drawing is forced only when DataItemsLookup is an ExcelFilteringDataEventArgs with
        /// ForceHtmlDraw set; any other object, or null, gives false.
        /// </summary>
        protected internal bool GetHtmlDrawForced() {
            var forced = this.DataItemsLookup as ExcelFilteringDataEventArgs;
            return forced != null ? forced.ForceHtmlDraw : false;
        }
        /// <summary>
        /// Counts as empty only when neither DataSource nor the adapter's data source is set; a
        /// null DataAdapter counts as having no source.
        /// </summary>
        protected internal sealed override bool LookUpSourceEmpty { get { return DataSource == null && (DataAdapter == null || DataAdapter.DataSource == null); } }
        /// <summary>
        /// Both DefaultBoolean arguments are ignored: typed text is accepted as a new value exactly
        /// when TextEditStyle is Standard.
        /// </summary>
        protected sealed override bool AllowEditorTextAsNewValue(DevExpress.Utils.DefaultBoolean accept, DevExpress.Utils.DefaultBoolean defaultValue) {
            return TextEditStyle == DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
        }
        /// <summary>
        /// If Tag is an IServiceProvider offering an IDisplayTextService, that service formats new
        /// values; a null Tag, a Tag of another type, or a missing service falls back to the base
        /// text.
        /// </summary>
        protected sealed override string GetNewValueDisplayText(object editValue) {
            var service = this.GetDisplayTextService(this.Tag as System.IServiceProvider);
            if (service != null) return service.GetDisplayText(editValue);
            return base.GetNewValueDisplayText(editValue);
        }
        IDisplayTextService GetDisplayTextService(System.IServiceProvider serviceProvider) {
            return serviceProvider == null ? null : serviceProvider.GetService(typeof(IDisplayTextService)) as IDisplayTextService;
        }
        /// <summary>
        /// Null input is allowed for both Default and True; only an explicit False forbids it.
        /// </summary>
        protected internal sealed override bool IsNullInputAllowed { get { return AllowNullInput != DevExpress.Utils.DefaultBoolean.False; } }
        protected sealed override SearchMode GetDefaultSearchMode() {
            return SearchMode.OnlyInPopup;
        }
        [
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public sealed override EditValueChangedFiringMode EditValueChangedFiringMode {
            // Buffered while any text processing is under way, Default otherwise; the setter
            // discards assignments, so the mode cannot be set from outside.
            get { return isInTextProcessing > 0 ? EditValueChangedFiringMode.Buffered : EditValueChangedFiringMode.Default; }
            set { }
        }
        /// <summary>
        /// Buttons are added in the order ClearButton, then whatever the base adds, then
        /// CalendarButton; the view info's CanDisplayButton decides which of them are shown.
        /// </summary>
        public sealed override void CreateDefaultButton() {
            Buttons.Add(new DevExpress.XtraEditors.Repository.ClearButton());
            base.CreateDefaultButton();
            Buttons.Add(new DevExpress.XtraEditors.Repository.CalendarButton());
        }
        /// <summary>
        /// The key member is hidden automatically for a List of KeyValuePair&lt;object, string&gt;
        /// or any source that LookupUtils.IsDictionary accepts.
        /// </summary>
        protected sealed override bool AutoHideDictionaryKeyMember() {
            return
                this.DataSource is List<KeyValuePair<object, string>> ||
                LookupUtils.IsDictionary(this.DataSource);
        }
        /// <summary>
        /// Forces Near alignment only when Tag is a filter dialog model of Excel type and
        /// TextEditStyle is Standard; any other column keeps its alignment.
        /// </summary>
        protected sealed override LookUpColumnInfo SetColumn(LookUpColumnInfo columnInfo) {
            var model = Tag as ICustomUIFilterDialogViewModel;
            if (model != null && model.FiltersType == CustomUIFiltersType.Excel && TextEditStyle == TextEditStyles.Standard)
                columnInfo.Alignment = DevExpress.Utils.HorzAlignment.Near;
            return columnInfo;
        }
    }
    sealed class RepositoryItemsValuesLookupEditViewInfo : DevExpress.XtraEditors.ViewInfo.LookUpEditViewInfo {
        public RepositoryItemsValuesLookupEditViewInfo(DevExpress.XtraEditors.Repository.RepositoryItem item) : base(item) {
        }
        protected internal override bool ShowNullValuePromptWhenFocused { get { return true; } }
        /// <summary>
        /// Clear shows only when the value is not null. Calendar is hidden for TimeOnly and
        /// TimeSpan columns and otherwise shows only with Standard text style, so a DateTime column
        /// whose style is not Standard gets no calendar button.
        /// </summary>
        protected override bool CanDisplayButton(DevExpress.XtraEditors.Controls.EditorButton btn) {
            if (btn is DevExpress.XtraEditors.Repository.ClearButton) return !Item.IsNullValue(EditValue);
            if (btn is DevExpress.XtraEditors.Repository.CalendarButton) {
                if (DefaultEditorsRepository.IsTimeOnly(Item.ColumnType)) return false;
                if (DefaultEditorsRepository.IsTimeSpan(Item.ColumnType)) return false;
                return Item.TextEditStyle == DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            }
            return base.CanDisplayButton(btn);
        }
    }
    sealed class RepositoryItemsValuesLookupEditPainter : DevExpress.XtraEditors.Drawing.LookUpEditPainter {
    }
    /// <summary>
    /// Date editor whose IPopupOwnerVisibilityProvider.Visible always returns true, so any check
    /// made through that interface sees it as visible even when the control itself is hidden.
    /// </summary>
    [
    System.ComponentModel.ToolboxItem(false),
    System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced),
    System.ComponentModel.Browsable(false)
    ]
    public class InvisibleDateEdit : DateEdit, DevExpress.Utils.Win.IPopupOwnerVisibilityProvider {
        bool DevExpress.Utils.Win.IPopupOwnerVisibilityProvider.Visible { get { return true; } }
    }
}
