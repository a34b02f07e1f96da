/*
 * Represents one step of a StepProgressBar: two content blocks, an Active/Inactive state, a
 * progress value from 0 to 100, appearance and option overrides, and lazily created view info that
 * a painter draws. State and Progress are coupled. Progress 100 activates the item, and setting
 * the state snaps progress to 100 or 0 unless the item is mid-progress. Both paths notify the
 * owning control so it can update its selection. The item collection attaches the owner through
 * SetControl; until then, owner-dependent members return null or false and notifications go
 * nowhere.
 */
using System;
using System.ComponentModel;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Design;
using DevExpress.Utils.Serializing;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors {
    [DesignTimeVisible(false), ToolboxItem(false), Designer("DevExpress.XtraEditors.Design.StepProgressBarItemDesigner, DevExpress.XtraEditors.v24.1.Design", typeof(System.ComponentModel.Design.IDesigner))]
    [DevExpress.Utils.Design.SmartTagSupport(typeof(StepProgressBarItemBoundsProvider), SmartTagSupportAttribute.SmartTagCreationMode.Auto)]
    public class StepProgressBarItem : Component, IStepProgressBarAppearanceOwner, IStepProgressBarItemOptionsOwner, IImageListOwner {
        /// <summary>
        /// Keys for the StateChanged and ProgressChanged handlers in the component's Events list.
        /// </summary>
        static readonly object stateChanged = new object();
        static readonly object progressChanged = new object();

        /// <summary>
        /// Progress bounds: SetProgressCore clamps values to them, and a value strictly between
        /// them marks the item as in progress.
        /// </summary>
        const int MaxProgress = 100;
        const int MinProgress = 0;

        #region Members
        string name;

        readonly StepProgressBarItemContentBlock contentBlock1;
        readonly StepProgressBarItemContentBlock contentBlock2;

        StepProgressBarItemState state;
        int progress;
        bool isInProgress;
        object tag;
        StepProgressBarItemAppearance appearance;
        StepProgressBar ownerControl;
        DevExpress.XtraEditors.ViewInfo.StepProgressBarItemViewInfo viewInfo;
        StepProgressBarItemOptions options;
        readonly StepProgressBarItemPainter painter;
        #endregion Members

        #region Initialize
        public StepProgressBarItem() {
            this.name = string.Empty;
            this.contentBlock1 = CreateContentBlock();
            this.contentBlock2 = CreateContentBlock();
            this.state = StepProgressBarItemState.Inactive;
            this.progress = MinProgress;
            this.isInProgress = false;
            this.tag = null;
            this.appearance = CreateAppearance();
            this.viewInfo = null;
            this.options = CreateOptions();
            this.painter = CreatePainter();
        }
        /// <summary>
        /// The caption goes to the second content block, not the first.
        /// </summary>
        public StepProgressBarItem(string caption) : this() {
            this.ContentBlock2.Caption = caption;
        }
        #endregion Initialize
        #region Name
        [DevExpress.Utils.Serializing.XtraSerializableProperty]
        [Browsable(false)]
        public string Name {
            // When the item is sited, for example on a design surface, the site's name takes
            // precedence over the stored name.
            get {
                if(Site != null)
                    return Site.Name;
                return name;
            }
            set {
                // Null is ignored, so the stored name is never null.
                if(value == null || Name == value)
                    return;
                name = value;
            }
        }
        #endregion Name
        #region ContentBlock
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), DXCategory(CategoryName.Properties), Description("Provides access to the first content block of this item.")]
        public StepProgressBarItemContentBlock ContentBlock1 { get { return contentBlock1; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), DXCategory(CategoryName.Properties), Description("Provides access to the second content block of this item.")]
        public StepProgressBarItemContentBlock ContentBlock2 { get { return contentBlock2; } }
        
        protected StepProgressBarItemContentBlock CreateContentBlock() {
            return new StepProgressBarItemContentBlock(this);
        }
        #endregion ContentBlock
        #region Read-only properties
        [Browsable(false)]
        public bool IsFirstItem {
            get {
                if(OwnerControl == null)
                    return false;
                return OwnerControl.Items.IndexOf(this) == 0;
            }
        }
        [Browsable(false)]
        public bool IsLastItem {
            get {
                if(OwnerControl == null)
                    return false;
                return OwnerControl.Items.IndexOf(this) == (OwnerControl.Items.Count - 1);
            }
        }
        public StepProgressBarItem GetPreviousItem() {
            if(OwnerControl == null)
                return null;
            // The index check covers an item whose owner is set but which is not in the owner's
            // Items list.
            int index = OwnerControl.Items.IndexOf(this);
            if(index < 0 || IsFirstItem)
                return null;
            return OwnerControl.Items[index - 1];
        }
        public StepProgressBarItem GetNextItem() {
            if(OwnerControl == null)
                return null;
            int index = OwnerControl.Items.IndexOf(this);
            if(index < 0 || IsLastItem)
                return null;
            return OwnerControl.Items[index + 1];
        }
        #endregion
        #region State
        [DefaultValue(StepProgressBarItemState.Inactive), DevExpress.Utils.Serializing.XtraSerializableProperty, DXCategory(CategoryName.Behavior)]
        [Description("Gets or sets whether this item is active (selected). To activate an item, you can also use StepProgressBar.SelectedItemIndex, StepProgressBar.SelectItem(StepProgressBarItem), and StepProgressBar.SelectNext() / StepProgressBar.SelectPrevious() properties and methods.")]
        public StepProgressBarItemState State {
            get {
                return state;
            }
            set {
                if(State == value)
                    return;
                SetState(value);
            }
        }
        /// <summary>
        /// Progress is serialized only for partial values, because 0 and 100 follow from State
        /// through SetStateCore; ResetProgress returns it to 0.
        /// </summary>
        bool ShouldSerializeProgress() {
            return Progress != MaxProgress && Progress != MinProgress;
        }
        void ResetProgress() {
            Progress = MinProgress;
        }
        [DXCategory(CategoryName.Behavior)]
        [Description("Gets or sets the current progress towards this item.")]
        public int Progress {
            get { return progress; }
            set {
                SetProgressCore(value);
            }
        }
        /// <summary>
        /// Clamps first, so 150 becomes 100 and -5 becomes 0, then returns if nothing changed.
        /// SetStateCore passes isNeedUpdate false to store progress without running
        /// OnProgressChanged, which would set State again. The ProgressChanged event and the
        /// owner's item notification fire in both cases.
        /// </summary>
        void SetProgressCore(int value, bool isNeedUpdate = true) {
            value = Math.Max(MinProgress, Math.Min(value, MaxProgress));
            if(Progress == value)
                return;
            this.progress = value;
            if(isNeedUpdate) {
                OnProgressChanged();
                OnPropertiesChanged();
            }
            RaiseProgressChanged();
            OwnerControl?.RaiseItemProgressChanged(this);
        }

        /// <summary>
        /// The owner first clears the in-progress flag on all items, then this item is marked when
        /// its progress is partial. At 100 the item becomes Active through the State setter.
        /// Otherwise the owner's selection moves to the preceding index: progress 40 on the item at
        /// index 3 selects index 2, with false as the second argument.
        /// </summary>
        protected virtual void OnProgressChanged() {
            OwnerControl?.ResetItemsInProgress();
            isInProgress = Progress != MaxProgress && Progress != MinProgress;
            if(Progress == MaxProgress) {
                State = StepProgressBarItemState.Active;
                return;
            }
            OwnerControl?.SetSelectedItemIndex(OwnerControl.Items.IndexOf(this) - 1, false);
        }

        [DXCategory(CategoryName.Data), DefaultValue(null), TypeConverter(typeof(Utils.Editors.ObjectEditorTypeConverter))]
        [Description("Gets or sets a custom object associated with the current item.")]
        [Editor(typeof(Utils.Editors.UIObjectEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public object Tag {
            get { return tag; }
            set {
                // Comparison is by reference, so assigning an equal but distinct object still
                // calls OnPropertiesChanged.
                if(Tag == value)
                    return;
                tag = value;
                OnPropertiesChanged();
            }
        }
        internal void ResetIsInProgress() {
            isInProgress = false;
        }

        /// <summary>
        /// Clears the in-progress flag first so the state change always snaps progress to 0 or 100,
        /// then lets the owner update its selected index from this item.
        /// </summary>
        void SetState(StepProgressBarItemState value) {
            ResetIsInProgress();
            SetStateCore(value);
            OwnerControl?.SetSelectedIndexByItem(this);
        }

        /// <summary>
        /// Internal entry point that skips the owner's selection update. While IsInProgress is
        /// true, partial progress is kept. StateChanged is raised only on a real change, after
        /// progress has been synced.
        /// </summary>
        internal void SetStateCore(StepProgressBarItemState value) {
            var prevState = this.state;
            this.state = value;
            if(!IsInProgress) {
                SetProgressCore(value == StepProgressBarItemState.Active ? MaxProgress : MinProgress, isNeedUpdate: false);
            }
            if(prevState != value) RaiseStateChanged();
        }
        #endregion
        #region Appearance
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), DXCategory(CategoryName.Appearance), Description("Provides access to appearance settings for this item.")]
        public StepProgressBarItemAppearance Appearance { get { return appearance; } }
        protected StepProgressBarItemAppearance CreateAppearance() {
            return new StepProgressBarItemAppearance(this);
        }
        #endregion Appearance

        [Browsable(false)]
        public bool IsActive {
            get { return State == StepProgressBarItemState.Active; }
        }
        protected internal bool IsInProgress {
            get { return isInProgress; }
        }

        #region StateChanged, ProgressChanged
        [DescriptionAttribute("Occurs when the item state changes from Active to Inactive, or vice versa."), DXCategory(CategoryName.PropertyChanged)]
        public event EventHandler StateChanged {
            add { Events.AddHandler(stateChanged, value); }
            remove { Events.RemoveHandler(stateChanged, value); }
        }
        protected void RaiseStateChanged() {
            var handler = (EventHandler)Events[stateChanged];
            if(handler != null)
                handler(this, new EventArgs());
        }
        [DescriptionAttribute("Occurs when a specific item’s Progress property is changed."), DXCategory(CategoryName.PropertyChanged)]
        public event EventHandler ProgressChanged {
            add { Events.AddHandler(progressChanged, value); }
            remove { Events.RemoveHandler(progressChanged, value); }
        }
        protected void RaiseProgressChanged() {
            var handler = (EventHandler)Events[progressChanged];
            if(handler != null)
                handler(this, new EventArgs());
        }

        #endregion StateChanged, ProgressChanged

        /// <summary>
        /// Created on first access and kept afterwards; CreateViewInfo is virtual so derived items
        /// can supply their own.
        /// </summary>
        protected internal StepProgressBarItemViewInfo ViewInfo {
            get {
                if(viewInfo == null) viewInfo = CreateViewInfo();
                return viewInfo;
            }
        }
        protected virtual StepProgressBarItemViewInfo CreateViewInfo() {
            return new StepProgressBarItemViewInfo(this);
        }
        #region Properties
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), DescriptionAttribute("Provides access to properties that allow you to override global item settings specified in the StepProgressBar.ItemOptions section."), DXCategory(CategoryName.Properties)]
        public StepProgressBarItemOptions Options { get { return options; } }
        
        /// <summary>
        /// The options are owned by this item, and their changes come back through
        /// IStepProgressBarItemOptionsOwner.OnOptionsChanged.
        /// </summary>
        StepProgressBarItemOptions CreateOptions() {
            return new StepProgressBarItemOptions(this, true);
        }

        protected internal virtual StepProgressBarItemPainter CreatePainter() {
            return new StepProgressBarItemPainter();
        }
        #endregion Properties
        #region Draw
        internal void Draw(ControlGraphicsInfoArgs info) {
            painter.Draw(info, ViewInfo);
        }
        #endregion Draw
        protected internal virtual void OnPropertiesChanged() {
            OwnerControl?.OnPropertiesChanged();
        }
        #region Dispose
        /// <summary>
        /// Removal from the owner's Items runs the collection's remove hook, which detaches the
        /// owner before the appearance is disposed and cleared.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing) {
                OwnerControl?.Items.Remove(this);
                if(appearance != null)
                    this.appearance.Dispose();
                this.appearance = null;
            }
            base.Dispose(disposing);
        }
        #endregion Dispose
        /// <summary>
        /// Called by the item collection on insert, replace and remove; it raises no notification
        /// itself.
        /// </summary>
        internal void SetControl(StepProgressBar owner) {
            this.ownerControl = owner;
        }

        #region IStepProgressBarItemOptionsOwner
        /// <summary>
        /// Marks the view info's options as stale before asking the owner to refresh, so the next
        /// layout reads the options again.
        /// </summary>
        void IStepProgressBarItemOptionsOwner.OnOptionsChanged() {
            ViewInfo.SetOptionsDirty();
            OnPropertiesChanged();
        }
        #endregion

        #region IImageListOwner - BaseStepProgressBarItem
        /// <summary>
        /// Images come from the owning control and are null while the item is unattached.
        /// </summary>
        object IImageListOwner.Images => OwnerControl?.Images;
        #endregion

        #region IStepProgressBarAppearanceOwner
        /// <summary>
        /// Appearance changes are reported with changedItemAppearance set to true, unlike other
        /// property changes.
        /// </summary>
        void IStepProgressBarAppearanceOwner.OnChanged() {
            OwnerControl?.OnPropertiesChanged(changedItemAppearance: true);
        }

        internal StepProgressBar OwnerControl {
            get { return this.ownerControl; }
        }
        #endregion
    }
}
