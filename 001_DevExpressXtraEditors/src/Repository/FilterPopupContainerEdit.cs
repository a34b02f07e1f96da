/*
 * Popup edit for filter items that keeps the IFilterItems passed to its constructor and builds a
 * FilterPopupContainerForm from itself and those items. When the popup closes in Normal mode, it
 * tells the items to apply the filter. AdvancedMode is always false.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.Utils.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Drawing;
using DevExpress.Utils.Controls;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraEditors.Repository {
    public class FilterPopupContainerEdit : BlobBaseEdit {
        private DevExpress.Utils.Controls.IFilterItems filterItems;
        /// <summary>
        /// PopupForm must be a non-null Form, or the cast or the Size read throws.
        /// </summary>
        public System.Drawing.Size PopupFormSize { get { return ((System.Windows.Forms.Form)PopupForm).Size; } }
        protected DevExpress.Utils.Controls.IFilterItems FilterItems { get { return filterItems; } set { filterItems = value; } }
        protected internal override bool AdvancedMode { get { return false; } }
        public FilterPopupContainerEdit(DevExpress.Utils.Controls.IFilterItems filterItems) {
            this.filterItems = filterItems;
        }
        private void ApplyFilter() {
            FilterItems.ApplyFilter();
        }
        protected override PopupBaseForm CreatePopupForm() {
            return new DevExpress.XtraEditors.Repository.FilterPopupContainerForm(this, FilterItems);
        }
        /// <summary>
        /// The base close runs first, and only a Normal close applies the filter, so every other
        /// close mode leaves the filter unapplied.
        /// </summary>
        protected internal override void ClosePopup(PopupCloseMode closeMode) {
            base.ClosePopup(closeMode);
            if(closeMode == PopupCloseMode.Normal) ApplyFilter();
        }
    }
}
