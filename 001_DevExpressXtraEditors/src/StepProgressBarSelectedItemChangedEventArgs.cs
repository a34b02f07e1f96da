/*
 * Defines event argument types for a StepProgressBar. One carries the previously and newly
 * selected items, one carries the item whose progress changed, and one wraps hyperlink-click data
 * with hit information. That hit information identifies the item, its content block, and whether
 * the link lay in the caption or the description.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Text.Internal;

namespace DevExpress.XtraEditors {
    using DevExpress.XtraEditors.ViewInfo;

    public class StepProgressBarSelectedItemChangedEventArgs : EventArgs {
        readonly StepProgressBarItem[] prevSelectedItems;
        readonly StepProgressBarItem[] selectedItems;
        /// <summary>
        /// Both arrays are stored as passed in.
        /// </summary>
        public StepProgressBarSelectedItemChangedEventArgs(StepProgressBarItem[] prevSelectedItems, StepProgressBarItem[] selectedItems) {
            this.selectedItems = selectedItems;
            this.prevSelectedItems = prevSelectedItems;
        }
        public StepProgressBarItem[] SelectedItems { get { return selectedItems; } }
        public StepProgressBarItem[] PrevSelectedItems { get { return prevSelectedItems; } }
    }
    public class StepProgressBarItemProgressChangedEventArgs : EventArgs {
        StepProgressBarItem item;
        public StepProgressBarItemProgressChangedEventArgs(StepProgressBarItem item) {
            this.item = item;
        }
        public StepProgressBarItem Item { get { return item; } }
    }
    public class StepProgressBarItemHyperlinkClickEventArgs : HyperlinkClickEventArgs {
        StepProgressBarHitInfo hitInfo;
        /// <summary>
        /// Item, ItemContentBlock, IsCaption and IsDescription read through hitInfo on each access,
        /// so hitInfo must not be null.
        /// </summary>
        public StepProgressBarItemHyperlinkClickEventArgs(StepProgressBarHitInfo hitInfo, StringBlock stringBlock, MouseEventArgs mouseArgs) : base(stringBlock, mouseArgs) {
            this.hitInfo = hitInfo;
        }
        public StepProgressBarItem Item { get { return hitInfo.Item; } }
        public StepProgressBarItemContentBlock ItemContentBlock { get { return hitInfo.ContentBlock; } }
        public bool IsCaption { get { return hitInfo.InCaption; } }
        public bool IsDescription { get { return hitInfo.InDescription; } }
    }
}
