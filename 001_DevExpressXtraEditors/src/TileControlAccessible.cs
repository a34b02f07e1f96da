/*
 * Exposes a tile control to accessibility clients as one flat list of items. Every index-based
 * query walks the groups again through IterateItems, which skips hidden groups and any item that
 * IsVisibleForNarrator rejects, so an item's index is its position in that filtered sequence.
 * Child accessibles of the nested class resolve their tile from that index and report it as a push
 * button with checked and invisible states.
 */
using System.Windows.Forms;
using DevExpress.Accessibility;
using System;
using System.Drawing;
namespace DevExpress.XtraEditors {
    public class TileControlAccessible : ListControlAccessible {
        private ITileControl tileControl;
        /// <summary>
        /// A null tile control passes a null control to the base and makes the queries below report
        /// no items, a null item and index -1.
        /// </summary>
        public TileControlAccessible(ITileControl tileControl) : base(tileControl == null ? null : tileControl.Control) {
            this.tileControl = tileControl;
        }
        protected virtual ITileControl TileControl { get { return tileControl; } }
        protected override void AddItem(int index) {
            AddChild(CreateChildItem(index));
        }
        protected virtual TileControlItemAccessible CreateChildItem(int index) {
            return new TileControlItemAccessible(this, index);
        }
        protected override object SelectedItem { get { return GetItemByGlobalIndex(SelectedIndex); } }
        /// <summary>
        /// The setter ignores its value; the selection always follows the keyboard-selected tile.
        /// </summary>
        protected internal override int SelectedIndex { get { return GetFocusedItemIndex(); } set { } }
        protected override int ItemCount { get { return GetItemCount(); } }
        protected internal override Rectangle GetItemRectangle(int index) {
            TileItem item = GetItemByGlobalIndex(index);
            if(item != null && item.ItemInfo != null) return item.ItemInfo.Bounds;
            return Rectangle.Empty;
        }
        /// <summary>
        /// AccessibleName wins when set; otherwise the non-empty element texts are joined with a
        /// comma, so elements "Mail", "" and "3 new" give "Mail, 3 new". A missing item or one with
        /// no text gives an empty string.
        /// </summary>
        protected internal override string GetItemText(int index) {
            string text = string.Empty;
            TileItem item = GetItemByGlobalIndex(index);
            if(item != null) {
                if(!string.IsNullOrEmpty(item.AccessibleName))
                    return item.AccessibleName;
                System.Collections.Generic.List<string> itemTexts = new System.Collections.Generic.List<string>();
                foreach(TileItemElement element in item.Elements) {
                    if(!string.IsNullOrEmpty(element.Text))
                        itemTexts.Add(element.Text);
                }
                if(itemTexts.Count > 0)
                    text = string.Join(", ", itemTexts);
            }
            return text;
        }
        private int GetItemCount() {
            int count = 0;
            IterateItems((item) => {
                count++;
                return false;
            });
            return count;
        }
        /// <summary>
        /// Example: visible group A holding a1, hidden a2 and a3, then hidden group B, then group C
        /// holding c1 gives a1 = 0, a3 = 1, c1 = 2. An index past the end returns null.
        /// </summary>
        protected TileItem GetItemByGlobalIndex(int index) {
            int currentIndex = 0;
            TileItem result = null;
            IterateItems((item) => {
                if(currentIndex == index) {
                    result = item;
                    return true;
                }
                currentIndex++;
                return false;
            });
            return result;
        }
        /// <summary>
        /// Takes the VisibleIndex from the view info of the first keyboard-selected item, or -1
        /// when no item is selected.
        /// </summary>
        private int GetFocusedItemIndex() {
            int result = -1;
            IterateItems((item) => {
                if(item.ItemInfo != null && item.ItemInfo.IsKeyboardSelected) {
                    result = item.ItemInfo.VisibleIndex;
                    return true;
                }
                return false;
            });
            return result;
        }
        /// <summary>
        /// The callback returns true to stop the walk early and false to go on, so each query is
        /// linear in the number of items.
        /// </summary>
        private void IterateItems(Func<TileItem, bool> action) {
            if(TileControl == null) return;
            foreach(TileGroup group in TileControl.Groups) {
                if(!group.Visible) continue;
                foreach(TileItem item in group.Items) {
                    if(IsVisibleForNarrator(item) && action(item))
                        return;
                }
            }
        }
        /// <summary>
        /// An override that hides more items shifts every global index after them.
        /// </summary>
        protected virtual bool IsVisibleForNarrator(TileItem item) {
            return item.Visible;
        }
        protected internal override object GetItemOwner(int index) {
            return GetItemByGlobalIndex(index);
        }
        protected class TileControlItemAccessible : ListControlItemAccessible {
            private TileItem item;
            public TileControlItemAccessible(TileControlAccessible listAccessible, int index) : base(listAccessible, index) {
                CustomInfo = new AccessibleCustomInfo(Item);
            }
            /// <summary>
            /// Cached after the first non-null lookup, so it keeps that tile even if the indexes
            /// later shift. The constructor triggers the lookup when it passes Item to
            /// AccessibleCustomInfo.
            /// </summary>
            private TileItem Item {
                get {
                    if(item == null) item = ListAccessible?.GetItemByGlobalIndex(Index);
                    return item;
                }
            }
            private TileControl TileControl {
                get {
                    return ListAccessible?.TileControl?.Control as TileControl;
                }
            }
            protected new TileControlAccessible ListAccessible { get { return (TileControlAccessible)base.ListAccessible; } }
            protected override AccessibleRole GetRole() {
                return AccessibleRole.PushButton;
            }
            /// <summary>
            /// Checked is added only when the owner is a TileControl whose ItemCheckMode is not
            /// None and the item is checked.
            /// </summary>
            protected override AccessibleStates GetState() {
                AccessibleStates state = base.GetState();
                if(Item != null) {
                    if(TileControl != null && TileControl.ItemCheckMode != ItemCheckMode.None && Item.Checked)
                        state |= AccessibleStates.Checked;
                    if(!Item.Visible)
                        state |= AccessibleStates.Invisible;
                }
                return state;
            }
        }
    }
}
