// Stand-in for the editor suite's DevExpress.XtraEditors.Controls types that the editors and
// DraleRel's designers use: editor buttons, checked list items and the button-press event.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors {
    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }
}

namespace DevExpress.XtraEditors.Controls {
    public enum ButtonPredefines { Ellipsis, Delete, OK, Plus, Minus, Redo, Undo, Down, Up, Left, Right, SpinUp, SpinDown, SpinLeft, SpinRight, Combo, Close, Glyph, DropDown, Search, Clear, Separator }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum StyleIndeterminate { Inactive, Unchecked, Checked }

    public partial class EditorButton {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip, object tag, object superTip, bool enableImageTransparency)
            : this(kind) {
            // Only the caption, enabled, visible and tag arguments are kept; width, isLeft, image,
            // shortcut, appearance, toolTip and superTip are dropped, while the suite's
            // EditorButton keeps each of them in its own property.
            Caption = caption; Enabled = enabled; Visible = visible; Tag = tag;
        }
        /// <summary>
        /// The hovered, pressed and disabled appearances are dropped here as well, where the
        /// suite's button keeps them for its other states.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance, AppearanceObject appearanceHovered, AppearanceObject appearancePressed, AppearanceObject appearanceDisabled, string toolTip, object tag, object superTip, bool enableImageTransparency)
            : this(kind, caption, width, enabled, visible, isLeft, imageLocation, image, shortcut, appearance, toolTip, tag, superTip, enableImageTransparency) { }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = string.Empty;
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
    }

    public partial class EditorButtonCollection : CollectionBase {
        public EditorButton this[int index] { get { return (EditorButton)List[index]; } }
        public int Add(EditorButton button) { return List.Add(button); }
        public void AddRange(EditorButton[] buttons) { foreach(EditorButton button in buttons) Add(button); }
    }

    public partial class ButtonPressedEventArgs : EventArgs {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public partial class CheckedListBoxItem {
        public CheckedListBoxItem() { }
        public CheckedListBoxItem(object value) : this(value, null) { }
        public CheckedListBoxItem(object value, bool isChecked) : this(value, null, isChecked ? CheckState.Checked : CheckState.Unchecked) { }
        public CheckedListBoxItem(object value, string description) : this(value, description, CheckState.Unchecked) { }
        public CheckedListBoxItem(object value, string description, CheckState checkState) {
            Value = value; Description = description; CheckState = checkState;
        }
        public object Value { get; set; }
        public string Description { get; set; }
        public CheckState CheckState { get; set; }
        public object Tag { get; set; }
        public bool Enabled { get; set; } = true;
        public override string ToString() { return Description ?? (Value == null ? string.Empty : Value.ToString()); }
        internal CheckState CheckStateInternal { set { CheckState = value; } }
        internal void SetCheckStateCore(CheckState value, bool raiseChanged) { CheckState = value; }
    }

    public partial class CheckedListBoxItemCollection : CollectionBase, IEnumerable<CheckedListBoxItem> {
        IEnumerator<CheckedListBoxItem> IEnumerable<CheckedListBoxItem>.GetEnumerator() {
            foreach(CheckedListBoxItem item in List) yield return item;
        }
        public event EventHandler ItemsChanged;
        internal void UpdateItemsChanged() { ItemsChanged?.Invoke(this, EventArgs.Empty); }
        public CheckedListBoxItem this[int index] { get { return (CheckedListBoxItem)List[index]; } }
        public int Add(CheckedListBoxItem item) { return List.Add(item); }
        public void AddRange(CheckedListBoxItem[] items) { foreach(CheckedListBoxItem item in items) Add(item); }
        /// <summary>The values of the checked items, in their order.</summary>
        public List<object> GetCheckedValues() {
            var values = new List<object>();
            foreach(CheckedListBoxItem item in List)
                if(item.CheckState == CheckState.Checked) values.Add(item.Value);
            return values;
        }
    }

    /// <summary>An item of a combo box that carries its value; the collection keeps the value.</summary>
    public partial class ComboBoxItem {
        public ComboBoxItem(object value) { Value = value; }
        public object Value { get; }
    }

    public partial class GetItemEnabledEventArgs : EventArgs {
        public GetItemEnabledEventArgs(int index, bool enabled) { Index = index; Enabled = enabled; }
        public int Index { get; }
        public bool Enabled { get; set; }
    }

    /// <summary>A list of check boxes over a CheckedListBoxItemCollection.</summary>
    public partial class CheckedListBoxControl : BaseCheckedListBoxControl {
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public void BeginUpdate() { SuspendLayout(); }
        public void EndUpdate() { ResumeLayout(); Invalidate(); }
        public void ResetCheckedIndices() { }
    }

    /// <summary>The columns of a look-up editor; it tells its owner when one of them changes.</summary>
    public partial class LookUpColumnInfoCollection : CollectionBase {
        readonly object ownerControl;
        public LookUpColumnInfoCollection(object ownerControl = null) { this.ownerControl = ownerControl; }
        public LookUpColumnInfo this[int index] { get { return (LookUpColumnInfo)List[index]; } }
        public int Add(LookUpColumnInfo column) { column.Owner = this; return List.Add(column); }
        public event EventHandler ItemChanged;
        protected internal virtual void OnItemChanged(LookUpColumnInfo column) { ItemChanged?.Invoke(column, EventArgs.Empty); }
        public object GetOwnerControl() { return ownerControl; }
    }
}
