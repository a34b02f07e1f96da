/*
 * Builds the text for a token editor's token collection, and provides a list that reports its own
 * changes. TokenEditStringFormatter joins tokens into one string, putting its
 * RepositoryItemTokenEdit's separator character and a space between them. The text for each token
 * comes either from the data adapter's conversion of its value or from its description.
 * TokenEditObjectList is an object collection that raises ListChanged after each insert, removal,
 * replacement or clear.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Text;

namespace DevExpress.XtraEditors.Repository {
    [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
    public class TokenEditStringFormatter {
        /// <summary>
        /// One builder is shared by every GetString call and cleared at the start of each; ToString
        /// then gives each caller its own string.
        /// </summary>
        readonly StringBuilder tokenStringBuilder = new StringBuilder(128);
        readonly RepositoryItemTokenEdit Item;
        public TokenEditStringFormatter(RepositoryItemTokenEdit item) {
            Item = item;
        }
        public string GetString(ICollection col) {
            return GetString(col, x => Item.DataAdapter.ConvertValueToString(x.Value));
        }
        public string GetDisplayString(ICollection col) {
            // The description is used when Value is null or the description is non-empty, so a
            // token with Value 5 and an empty description shows as "5".
            return GetString(col, x => x.Value == null || !string.IsNullOrEmpty(x.Description) ? x.Description : x.Value.ToString());
        }
        string GetString(ICollection colection, Func<TokenEditToken, string> getText) {
            tokenStringBuilder.Clear();
            int count = 0;
            foreach(var item in colection) {
                // Every item must be a TokenEditToken, otherwise this cast throws
                // InvalidCastException.
                string str = getText((TokenEditToken)item);
                tokenStringBuilder.Append(str);
                // The separator goes only between items: tokens a, b, c with ',' give "a, b, c",
                // and an empty collection gives an empty string.
                if(++count == colection.Count) break;
                tokenStringBuilder.Append(Item.EditValueSeparatorChar).Append(' ');
            }
            return tokenStringBuilder.ToString();
        }
    }

    [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete("This class is obsolete. Use the BindingList class instead.")]
    public class TokenEditObjectList : System.Collections.ObjectModel.Collection<object> {
        public TokenEditObjectList() : base() { }
        public TokenEditObjectList(System.Collections.IEnumerable list)
            : this() {
            // Items are added one at a time, so each one raises its own ItemAdded event.
            AddRange(list);
        }
        public void BeginUpdate() { }
        public void EndUpdate() { }
        public void AddRange(System.Collections.IEnumerable col) {
            BeginUpdate();
            try {
                foreach(object item in col) Add(item);
            } finally {
                EndUpdate();
            }
        }
        protected override void InsertItem(int index, object item) {
            base.InsertItem(index, item);
            OnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, index));
        }
        protected override void RemoveItem(int index) {
            base.RemoveItem(index);
            OnListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
        }
        protected override void SetItem(int index, object item) {
            base.SetItem(index, item);
            OnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, index));
        }
        protected override void ClearItems() {
            base.ClearItems();
            // Clear reports Reset with index -1 because no single position applies.
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }
        public event ListChangedEventHandler ListChanged;
        protected virtual void OnListChanged(ListChangedEventArgs e) {
            if(ListChanged != null) ListChanged(this, e);
        }
    }
}
