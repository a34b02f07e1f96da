/*
 * Sorts list view items by one column's text, negating the result for descending order.
 */
using System.Collections;
using System.Windows.Forms;

namespace DraleRel
{
    /// <summary>
    /// Orders list view items by the text of one column, ascending or descending.
    /// </summary>
    public class ListViewItemComparer : IComparer
    {
        private readonly int column;
        private readonly SortOrder order;

        public ListViewItemComparer(int column, SortOrder order)
        {
            this.column = column;
            this.order = order;
        }

        public int Compare(object x, object y)
        {
            // Both arguments are cast directly, so the comparer is meant only for ListViewItem
            // collections.
            string left = Text((ListViewItem)x), right = Text((ListViewItem)y);
            // string.Compare uses the current culture, so Turkish letters sort by culture rules
            // rather than by code point.
            int result = string.Compare(left, right);
            // Any order other than Descending, including None, sorts ascending.
            return order == SortOrder.Descending ? -result : result;
        }

        private string Text(ListViewItem item)
        {
            // Rows with fewer sub-items sort as empty text. For column 2, an item with only 2
            // sub-items compares as "".
            return column < item.SubItems.Count ? item.SubItems[column].Text : "";
        }
    }
}
