/*
 * Carries a combo box item's index and data item to an event handler, which can assign an
 * HtmlTemplate for that item.
 */
namespace DevExpress.XtraEditors.Repository {
    using DevExpress.Utils.Html;
    using System;
    
    public class CustomComboBoxItemTemplateEventArgs : EventArgs {
        public HtmlTemplate HtmlTemplate { get; set; }
        public int Index { get; }
        public object DataItem { get; }
        public CustomComboBoxItemTemplateEventArgs(int index, object item) {
            Index = index;
            DataItem = item;
        }
    }
}
