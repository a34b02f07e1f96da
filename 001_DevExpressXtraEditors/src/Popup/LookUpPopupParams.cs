/*
 * Moves the lookup popup's layout between the popup form's view info and the repository item. The
 * layout covers the auto-search and sort column, the drop-down row count, the popup width and each
 * column's width, max width and sort order. Save reads the view info, and Load fills a form's view
 * info. The base class writes most values to item properties, the in-place subclass keeps them in
 * the item's PropertyStore, and the standalone subclass wraps Save in an update block. Header
 * indexes count visible columns, item indexes count all columns, and two helpers convert between
 * them.
 */
using System;
using DevExpress.XtraEditors.Popup;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Drawing;

namespace DevExpress.XtraEditors.Popup {
    public class LookUpPropertyNames {
        public const string DropDownRows = "DropDownRows";
        public const string PopupWidth = "PopupWidth";
        public const string PopupBestWidth = "PopupBestWidth";
        public const string AutoSearchColumnIndex = "AutoSearchColumnIndex";
        public const string SortColumnIndex = "SortColumnIndex";
        public const string BlobSize = "BlobSize";
    }

    public class LookUpPopupParams {
        RepositoryItemLookUpEdit item;
        protected LookUpPopupParams(RepositoryItemLookUpEdit item) {
            this.item = item;
        }
        protected void SetInteger(string storedName, int value) {
            this.Item.PropertyStore[storedName] = value;
        }
        /// <summary>
        /// Row count and width are stored only when the form was resized. The row count uses
        /// integer division, so a 200-pixel grid with 18-pixel rows saves 11. Column info is
        /// written back only for columns still present in Item.Columns.
        /// </summary>
        public virtual void Save(PopupLookUpEditFormViewInfo viewInfo, bool formResized) {
            SetAutoSearchColumnIndex(ColumnIndexFromViewInfoToRepository(viewInfo.AutoSearchHeaderIndex));
            SetSortColumnIndex(ColumnIndexFromViewInfoToRepository(viewInfo.SortHeaderIndex));
            if(formResized) {
                SetDropDownRows(viewInfo.GridRect.Height / viewInfo.RowHeight);
                SetPopupWidth(viewInfo.ContentRect.Width);
            }
            foreach(LookUpColumnInfo column in viewInfo.ColumnsInfo.Keys)
                if(Item.Columns.IndexOf(column) != -1) SetColumnSaveInfo(column, viewInfo.GetColumnSaveInfo(column));
        }
        /// <summary>
        /// Column layout is refreshed on every load for visible columns, but the auto-search and
        /// sort header indexes are restored only on the form's first load.
        /// </summary>
        public virtual void Load(PopupLookUpEditForm form) {
            PopupLookUpEditFormViewInfo viewInfo = form.ViewInfo;
            foreach(LookUpColumnInfo column in Item.Columns) {
                if(column.Visible) viewInfo.ColumnsInfo[column] = GetColumnSaveInfo(column);
            }
            if(form.IsLoaded) return;
            viewInfo.AutoSearchHeaderIndex = ColumnIndexFromRepositoryToViewInfo(GetAutoSearchColumnIndex());
            viewInfo.SortHeaderIndex = ColumnIndexFromRepositoryToViewInfo(GetSortColumnIndex());
        }
        protected virtual LookUpColumnPopupSaveInfo GetColumnSaveInfo(LookUpColumnInfo column) {
            return new LookUpColumnPopupSaveInfo(column.Width, column.MaxWidth, column.SortOrder);
        }
        protected virtual int GetAutoSearchColumnIndex() { return Item.GetActualAutoSearchColumnIndex(); }
        protected virtual int GetSortColumnIndex() { return Item.GetActualSortColumnIndex(); }

        protected virtual void SetAutoSearchColumnIndex(int value) { Item.SaveActualAutoSearchColumnIndex(value); }
        protected virtual void SetSortColumnIndex(int value) { Item.SaveActualSortColumnIndex(value); }
        protected virtual void SetDropDownRows(int value) { Item.DropDownRows = value; }
        /// <summary>
        /// Width passes through the owner edit's DescaleInteger when an owner exists. No subclass
        /// here overrides this method, so width always goes to the PropertyStore.
        /// </summary>
        protected virtual void SetPopupWidth(int value) {
            if (item != null && item.OwnerEdit != null) {
                value = item.OwnerEdit.DescaleInteger(value);
            }
            SetInteger(LookUpPropertyNames.PopupWidth, value); 
        }
        protected virtual void SetColumnSaveInfo(LookUpColumnInfo column, LookUpColumnPopupSaveInfo colInfo) {
            column.Init(colInfo);
        }
        protected RepositoryItemLookUpEdit Item { get { return item; } }

        /// <summary>
        /// Returns the item index of the n-th visible column. With columns visible, hidden,
        /// visible, visible index 1 maps to 2. An index that matches no visible column, such as -1,
        /// is returned unchanged.
        /// </summary>
        protected int ColumnIndexFromViewInfoToRepository(int visibleIndex) {
            int index = -1;
            for(int i = 0; i < Item.Columns.Count; i++) {
                LookUpColumnInfo ci = Item.Columns[i];
                if(ci.Visible) {
                    ++index;
                    if(index == visibleIndex)
                        return i;
                }
            }
            return visibleIndex;
        }
        /// <summary>
        /// Counts the visible columns up to and including the given item index, less one. With
        /// visible, hidden, visible, index 2 gives 1 and the hidden index 1 gives 0, the visible
        /// column before it; -1 gives -1.
        /// </summary>
        protected int ColumnIndexFromRepositoryToViewInfo(int repositoryItemColumnsIndex) {
            int index = -1;
            for(int i = 0; (i <= repositoryItemColumnsIndex) && (i < Item.Columns.Count); i++) {
                LookUpColumnInfo ci = Item.Columns[i];
                if(ci.Visible) {
                    ++index;
                }
            }
            return index;
        }
    }
    public class LookUpInplacePopupParams : LookUpPopupParams {
        public LookUpInplacePopupParams(RepositoryItemLookUpEdit item) : base(item) { }

        protected override LookUpColumnPopupSaveInfo GetColumnSaveInfo(LookUpColumnInfo column) {
            // Saved info is keyed by FieldName, so columns with the same field name share one
            // entry; with nothing stored, the column's own settings are used.
            if(Item.PropertyStore.Contains(column.FieldName))
                return (LookUpColumnPopupSaveInfo)Item.PropertyStore[column.FieldName];
            return base.GetColumnSaveInfo(column);
        }
        protected override int GetAutoSearchColumnIndex() {
            return GetInteger(LookUpPropertyNames.AutoSearchColumnIndex, base.GetAutoSearchColumnIndex());
        }
        protected override int GetSortColumnIndex() {
            return GetInteger(LookUpPropertyNames.SortColumnIndex, base.GetSortColumnIndex());
        }
        protected override void SetAutoSearchColumnIndex(int value) { SetInteger(LookUpPropertyNames.AutoSearchColumnIndex, value); }
        protected override void SetSortColumnIndex(int value) { SetInteger(LookUpPropertyNames.SortColumnIndex, value); }
        protected override void SetDropDownRows(int value) { SetInteger(LookUpPropertyNames.DropDownRows, value); }
        protected override void SetColumnSaveInfo(LookUpColumnInfo column, LookUpColumnPopupSaveInfo colInfo) {
            Item.PropertyStore[column.FieldName] = colInfo;
        }
        /// <summary>
        /// A null entry means nothing was saved yet, so the item's own value is used; a stored
        /// value must be a boxed int for the cast to succeed.
        /// </summary>
        int GetInteger(string storedName, int valueInProperties) {
            object val = Item.PropertyStore[storedName];
            if(val != null) return (int)val;
            return valueInProperties;
        }
        /// <summary>
        /// After the base load, the view info's sort header is written back to the item and the
        /// data is resorted. The owner's visual layout update counter is raised around this and
        /// lowered in finally, even if sorting throws.
        /// </summary>
        public override void Load(PopupLookUpEditForm form) {
            base.Load(form);
            BaseEdit owner = form.OwnerEdit;
            owner.IncVisualLayoutUpdate();
            try {
                Item.SortColumnIndex = base.ColumnIndexFromViewInfoToRepository(form.ViewInfo.SortHeaderIndex);
                Item.DataAdapter.SortBySortColumn();
            }
            finally {
                owner.DecVisualLayoutUpdate();
            }
        }
    }
    public class LookUpStandalonePopupParams : LookUpPopupParams {
        public LookUpStandalonePopupParams(RepositoryItemLookUpEdit item) : base(item) { }
        public override void Save(PopupLookUpEditFormViewInfo viewInfo, bool formResized) {
            // The base Save runs inside an update block on the item, which CancelUpdate closes in
            // finally so the block ends even if saving throws.
            Item.BeginUpdate();
            try {
                base.Save(viewInfo, formResized);
            }
            finally {
                Item.CancelUpdate();
            }
        }
    }
}
