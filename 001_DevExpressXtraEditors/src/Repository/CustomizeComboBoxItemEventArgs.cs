/*
 * Event data that gives a handler a combo box item's index, its data item and its
 * DxHtmlRootElement, all set at construction and read-only.
 */
namespace DevExpress.XtraEditors.Repository {
    using DevExpress.Utils.Html;
    using System;
    
    public class CustomizeComboBoxItemEventArgs : EventArgs {
        public DxHtmlRootElement HtmlElement { get; }
        public int Index { get; }
        public object DataItem { get; }
        public CustomizeComboBoxItemEventArgs(int index, DxHtmlRootElement rootElement, object dataItem) {
            Index = index;
            DataItem = dataItem;
            HtmlElement = rootElement;
        }
    }
}
