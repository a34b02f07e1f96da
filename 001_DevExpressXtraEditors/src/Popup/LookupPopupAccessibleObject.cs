/*
 * Per-row state for the lookup popup list, plus a column-keyed table of saved column layout.
 * LookUpRowInfo records a row's data index and bounds, caches cell text in RecordStrings and cell
 * images in dictionaries keyed by field name. It resolves cell positions through the view info's
 * header infos, so each cell index is a visible header position. It also implements
 * IAccessibleGridRow, exposing the row with no summaries or footers and carrying out the default
 * action by selecting the row. LookUpColumnPopupInfoTable is a Hashtable whose indexer is typed to
 * LookUpColumnPopupSaveInfo.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Controls;
using DevExpress.Accessibility;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Accessibility;
using DevExpress.Data.Browsing;

namespace DevExpress.XtraEditors.Popup {
    public class LookUpRowInfo : IAccessibleGridRow {
        StringCollection recordStrings;
        Dictionary<string, Image> recordImages;
        Dictionary<string, SvgImage> recordSvgImages;
        PopupLookUpEditFormViewInfo viewInfo;
        /// <summary>
        /// Only the string cache is created here; the image dictionaries are made on first use, and
        /// Bounds stays empty until it is set.
        /// </summary>
        public LookUpRowInfo(PopupLookUpEditFormViewInfo viewInfo, int rowIndex) {
            this.viewInfo = viewInfo;
            this.recordStrings = new StringCollection();
            this.RowIndex = rowIndex;
            this.Bounds = Rectangle.Empty;
        }
        public int RowIndex { get; set; }
        /// <summary>
        /// The handle is fixed at -1; RowIndex is the identifier used throughout.
        /// </summary>
        public int RowHandle { get { return -1; } }
        public virtual Rectangle Bounds { get; set; }
        public StringCollection RecordStrings { get { return recordStrings; } }
        /// <summary>
        /// Created on first access with ordinal keys, so field names match case-sensitively.
        /// </summary>
        public Dictionary<string, Image> RecordImages {
            get {
                if (recordImages == null) recordImages = new Dictionary<string, Image>(StringComparer.Ordinal);
                return recordImages;
            }
        }
        public Dictionary<string, SvgImage> RecordSvgImages {
            get {
                if (recordSvgImages == null) recordSvgImages = new Dictionary<string, SvgImage>(StringComparer.Ordinal);
                return recordSvgImages;
            }
        }
        bool IAccessibleGridRow.HasSummary { get { return false; } }
        int IAccessibleGridRow.SummaryCount { get { return 0; } }
        FooterCellAccessibleObject IAccessibleGridRow.GetSummary(int index) { return null; }
        int IAccessibleGridRow.Index { get { return RowIndex; } }
        string IAccessibleGridRow.GetName() { return String.Format(AccLocalizer.Active.GetLocalizedString(AccStringId.GridRowName), RowIndex); }
        /// <summary>
        /// Joins the visible cell values with a trailing separator: cells A and B give "A;B;".
        /// </summary>
        string IAccessibleGridRow.GetValue() {
            int count = Form.Properties.Columns.VisibleCount;
            StringBuilder sb = new StringBuilder(count * 4);
            for(int i = 0; i < count; i++) {
                sb.Append(GetCellValue(i)).Append(';');
            }
            return sb.ToString();
        }
        PopupLookUpEditForm Form { get { return viewInfo.Form; } }
        AccessibleStates IAccessibleGridRow.GetState() { return GetState(); }
        int IAccessibleGridRow.CellCount { get { return Form.Properties.Columns.VisibleCount; } }
        IAccessibleGridRowCell IAccessibleGridRow.GetCell(int index) {
            return new LookupPopupAccessibleObject.LookUpCell(this, index);
        }
        /// <summary>
        /// Requires the item's DataAdapter to be a DataController; the cast throws otherwise.
        /// </summary>
        public object GetRow() {
            return ((DataController)Form.Properties.DataAdapter).GetRow(RowIndex);
        }
        public object GetRowKeyValue() {
            return Form.Properties.DataAdapter.GetKeyValue(RowIndex);
        }
        public LookUpColumnInfo GetColumn(int cellIndex) {
            LookUpColumnHeaderObjectInfoArgs headerInfo = viewInfo.GetHeaderInfo(cellIndex);
            return headerInfo == null ? null : headerInfo.Column;
        }
        public string GetCellName(int cellIndex) {
            LookUpColumnHeaderObjectInfoArgs headerInfo = viewInfo.GetHeaderInfo(cellIndex);
            return headerInfo == null ? null : headerInfo.Caption;
        }
        /// <summary>
        /// Cached text is used when the index falls inside RecordStrings. Beyond that, the view
        /// info computes the text for this row, and null is returned when no header exists at that
        /// position.
        /// </summary>
        public string GetCellValue(int cellIndex) {
            if(cellIndex >= RecordStrings.Count) { 
                LookUpColumnHeaderObjectInfoArgs headerInfo = viewInfo.GetHeaderInfo(cellIndex);
                return headerInfo == null ? null : viewInfo.GetCellStringCore(headerInfo, RowIndex);
            }else
                return RecordStrings[cellIndex];
        }
        public Image GetCellImage(int cellIndex) {
            LookUpColumnHeaderObjectInfoArgs headerInfo = viewInfo.GetHeaderInfo(cellIndex);
            Image img = null;
            // Reads the field instead of the property, so a lookup never creates an empty
            // dictionary. Null means no header, no images cached, or none for that column's field
            // name.
            if(headerInfo == null || this.recordImages == null || !RecordImages.TryGetValue(headerInfo.Column.FieldName, out img)) return null;
            return img;
        }
        public SvgImage GetCellSvgImage(int cellIndex) {
            LookUpColumnHeaderObjectInfoArgs headerInfo = viewInfo.GetHeaderInfo(cellIndex);
            SvgImage img = null;
            if(headerInfo == null || this.recordSvgImages == null || !RecordSvgImages.TryGetValue(headerInfo.Column.FieldName, out img)) return null;
            return img;
        }
        public Rectangle GetCellBounds(int cellIndex) {
            return viewInfo.GetCellBounds(this, cellIndex);
        }
        string IAccessibleGridRow.GetDefaultAction() {
            return AccLocalizer.Active.GetLocalizedString(AccStringId.GridRowActionActivate);
        }
        /// <summary>
        /// In multi-select mode the row's selection is toggled and only its bounds are repainted;
        /// otherwise the row becomes the form's selected index.
        /// </summary>
        void IAccessibleGridRow.DoDefaultAction() {
            if(Form.Properties.IsMultiSelectMode) {
                Form.Properties.ToggleIsSelected(RowIndex);
                Form.Invalidate(Bounds);
            } else {
                Form.SelectedIndex = RowIndex;
            }
        }
        /// <summary>
        /// Every row is selectable and focusable; a selected row is reported as both Selected and
        /// Focused.
        /// </summary>
        protected virtual AccessibleStates GetState() {
            AccessibleStates state = AccessibleStates.Selectable | AccessibleStates.Focusable;
            if(viewInfo.GetIsSelected(this))
                state |= AccessibleStates.Selected | AccessibleStates.Focused;
            return state;
        }
        /// <summary>
        /// Returns false rather than throwing when the position has no header.
        /// </summary>
        internal bool GetIsImageCell(int cellIndex) {
            LookUpColumnHeaderObjectInfoArgs headerInfo = viewInfo.GetHeaderInfo(cellIndex);
            return headerInfo == null ? false : headerInfo.Column.IsImageColumn;
        }
        internal bool GetIsSvgImageCell(int cellIndex) {
            LookUpColumnHeaderObjectInfoArgs headerInfo = viewInfo.GetHeaderInfo(cellIndex);
            return headerInfo == null ? false : headerInfo.Column.IsSvgImageColumn;
        }
        internal bool GetIsSelected() {
            return viewInfo.GetIsSelected(this);
        }
        internal CheckState GetRowCheckState() {
            return viewInfo.GetRowCheckState(this);
        }
        Rectangle IAccessibleGridRow.Bounds { get { return this.Bounds; } }
        bool IAccessibleGridRow.HasFooter { get { return false; } }
        int IAccessibleGridRow.FooterCount { get { return 0; } }
        GridFooterPanelAccessibleObject IAccessibleGridRow.GetFooter(int index) { return null; }
        AccessibleRole IAccessibleGridRow.Role { get { return AccessibleRole.Row; } }
    }
    public class LookUpColumnPopupInfoTable : System.Collections.Hashtable {
        /// <summary>
        /// Hides Hashtable's object indexer. A missing column reads as null, and a stored value of
        /// another type makes the cast throw.
        /// </summary>
        public new LookUpColumnPopupSaveInfo this[LookUpColumnInfo column] {
            get { return (LookUpColumnPopupSaveInfo)base[column]; }
            set { base[column] = value; }
        }
    }
}
