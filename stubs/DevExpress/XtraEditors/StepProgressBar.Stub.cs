// Stand-in for the editor suite's step progress bar control and the parts its items use: the
// control keeps the items, the selected index (every item up to it is Active) and raises its
// selection and progress events; the item options, appearance, view info, painter, hit info and
// image options collection are plain holders.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Text.Internal;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.Utils.Design {
    [AttributeUsage(AttributeTargets.Class)]
    public partial class SmartTagSupportAttribute : Attribute {
        public enum SmartTagCreationMode { Auto, OnlyWhenSelected }
        /// <summary>
        /// The creationMode argument is ignored and not exposed, unlike the suite's attribute,
        /// which keeps it.
        /// </summary>
        public SmartTagSupportAttribute(Type boundsProvider, SmartTagCreationMode creationMode) { BoundsProvider = boundsProvider; }
        public Type BoundsProvider { get; }
    }
}

namespace DevExpress.Utils.Extensions {
    public static partial class RectangleExtensions {
        public static Rectangle ApplyPadding(this Rectangle rect, Padding padding) {
            return new Rectangle(rect.X + padding.Left, rect.Y + padding.Top, rect.Width - padding.Horizontal, rect.Height - padding.Vertical);
        }
    }
}

namespace DevExpress.Utils.Text.Internal { public partial class StringBlock { } }

namespace DevExpress.Utils {
    public partial class HyperlinkClickEventArgs : EventArgs {
        public HyperlinkClickEventArgs(StringBlock stringBlock, MouseEventArgs mouseArgs) { StringBlock = stringBlock; MouseArgs = mouseArgs; }
        public StringBlock StringBlock { get; }
        public MouseEventArgs MouseArgs { get; }
    }
}

namespace DevExpress.XtraEditors.ViewInfo {
    public partial class StepProgressBarItemViewInfo {
        public StepProgressBarItemViewInfo(StepProgressBarItem item) { Item = item; }
        public StepProgressBarItem Item { get; }
        public bool IsOptionsDirty { get; private set; }
        public void SetOptionsDirty() { IsOptionsDirty = true; }
    }

    public partial class StepProgressBarHitInfo {
        public StepProgressBarItem Item { get; set; }
        public StepProgressBarItemContentBlock ContentBlock { get; set; }
        public bool InCaption { get; set; }
        public bool InDescription { get; set; }
    }
}

namespace DevExpress.XtraEditors.Drawing {
    public partial class StepProgressBarItemPainter {
        /// <summary>
        /// Draws nothing in this stub; the suite's painter renders the item.
        /// </summary>
        public virtual void Draw(ControlGraphicsInfoArgs info, StepProgressBarItemViewInfo viewInfo) { }
    }
}

namespace DevExpress.XtraEditors {
    public enum StepProgressBarItemState { Inactive, Active }
    public enum IndicatorDrawMode { Default, Full, Outline }

    public partial interface IStepProgressBarAppearanceOwner { void OnChanged(); }
    public partial interface IStepProgressBarItemOptionsOwner { void OnOptionsChanged(); }

    public partial class StepProgressBarItemBoundsProvider { }

    public static partial class StepProgressBarLayoutHelper {
        /// <summary>The margins around an image's content: none here, so images are not trimmed.</summary>
        public static Padding GetImageContentPadding(Bitmap bitmap) { return Padding.Empty; }
    }

    public partial class StepProgressBarItemContentBlock {
        public StepProgressBarItemContentBlock(StepProgressBarItem item) { Item = item; }
        public StepProgressBarItem Item { get; }
        public string Caption { get; set; } = string.Empty;
    }

    public partial class StepProgressBarItemAppearance : IDisposable {
        public StepProgressBarItemAppearance(IStepProgressBarAppearanceOwner owner) { Owner = owner; }
        public IStepProgressBarAppearanceOwner Owner { get; }
        public void Dispose() { }
    }

    /// <summary>Options of an item; a change is reported to the owner when isNeedCallChanged is set.</summary>
    public abstract partial class StepProgressBarOptionsBase : IDisposable {
        readonly bool isNeedCallChanged;
        protected StepProgressBarOptionsBase(IStepProgressBarItemOptionsOwner owner, bool isNeedCallChanged) {
            Owner = owner;
            this.isNeedCallChanged = isNeedCallChanged;
        }
        protected IStepProgressBarItemOptionsOwner Owner { get; }
        protected virtual void OnPropertiesChanged() { if(isNeedCallChanged) Owner?.OnOptionsChanged(); }
        public void Dispose() { Dispose(true); }
        protected virtual void Dispose(bool disposing) { }
    }

    public partial class StepProgressBarItemOptions : StepProgressBarOptionsBase {
        public StepProgressBarItemOptions(IStepProgressBarItemOptionsOwner owner, bool isNeedCallChanged) : base(owner, isNeedCallChanged) {
            Indicator = new StepProgressBarIndicatorOptions(owner, isNeedCallChanged);
        }
        public StepProgressBarIndicatorOptions Indicator { get; }
    }

    /// <summary>The indicator's images for the active and inactive states.</summary>
    public partial class StepProgressBarImageOptionsCollection : IDisposable {
        public StepProgressBarImageOptionsCollection(IStepProgressBarItemOptionsOwner owner) {
            ActiveStateImageOptions = new StepProgressBarImageListImageOptions(owner as IImageListOwner);
            InactiveStateImageOptions = new StepProgressBarImageListImageOptions(owner as IImageListOwner);
            ActiveStateImageOptions.Changed += (s, e) => Changed?.Invoke(this, e);
            InactiveStateImageOptions.Changed += (s, e) => Changed?.Invoke(this, e);
        }
        public StepProgressBarImageListImageOptions ActiveStateImageOptions { get; }
        public StepProgressBarImageListImageOptions InactiveStateImageOptions { get; }
        public event EventHandler Changed;
        /// <summary>Takes the source's images that are set.</summary>
        public void Combine(StepProgressBarImageOptionsCollection source) {
            if(source.ActiveStateImageOptions.ShouldSerialize()) ActiveStateImageOptions.Assign(source.ActiveStateImageOptions);
            if(source.InactiveStateImageOptions.ShouldSerialize()) InactiveStateImageOptions.Assign(source.InactiveStateImageOptions);
        }
        /// <summary>
        /// Ignores the factor, so images are not rescaled for DPI as they are in the suite.
        /// </summary>
        public void SetDpiScaleFactor(float scaleFactor) { }
        public void Dispose() { ActiveStateImageOptions.Dispose(); InactiveStateImageOptions.Dispose(); }
    }

    /// <summary>
    /// The step progress bar: its items are Active up to the selected index and Inactive after it.
    /// </summary>
    public partial class StepProgressBar : BaseStyleControl {
        int selectedItemIndex = -1;
        public StepProgressBar() { Items = new StepProgressBarItemCollecton(this); }
        public StepProgressBarItemCollecton Items { get; }
        public object Images { get; set; }
        public int SelectedItemIndex { get { return selectedItemIndex; } set { SetSelectedItemIndex(value, true); } }
        public event EventHandler<StepProgressBarSelectedItemChangedEventArgs> SelectedItemChanged;
        public event EventHandler<StepProgressBarItemProgressChangedEventArgs> ItemProgressChanged;

        StepProgressBarItem[] ItemsUpTo(int index) { return Items.Take(index + 1).ToArray(); }
        /// <summary>Makes the items up to index Active and the others Inactive; an item in progress keeps its progress unless resetProgress.</summary>
        internal void SetSelectedItemIndex(int index, bool resetProgress) {
            index = Math.Max(-1, Math.Min(index, Items.Count - 1));
            StepProgressBarItem[] prev = ItemsUpTo(selectedItemIndex);
            bool changed = index != selectedItemIndex;
            selectedItemIndex = index;
            for(int i = 0; i < Items.Count; i++) {
                if(resetProgress) Items[i].ResetIsInProgress();
                Items[i].SetStateCore(i <= index ? StepProgressBarItemState.Active : StepProgressBarItemState.Inactive);
            }
            if(changed) SelectedItemChanged?.Invoke(this, new StepProgressBarSelectedItemChangedEventArgs(prev, ItemsUpTo(index)));
        }
        internal void SetSelectedIndexByItem(StepProgressBarItem item) {
            int index = Items.IndexOf(item);
            if(index >= 0) SetSelectedItemIndex(item.IsActive ? index : index - 1, true);
        }
        internal void ResetItemsInProgress() { foreach(StepProgressBarItem item in Items) item.ResetIsInProgress(); }
        internal void RaiseItemProgressChanged(StepProgressBarItem item) { ItemProgressChanged?.Invoke(this, new StepProgressBarItemProgressChangedEventArgs(item)); }
        internal void OnItemsCollectionChanged() { Invalidate(); }
        internal void OnPropertiesChanged(bool changedItemAppearance = false) { Invalidate(); }
    }
}

