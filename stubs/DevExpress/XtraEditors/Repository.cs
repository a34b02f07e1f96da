// Stand-in for the editor suite's repository items: the settings objects behind each editor
// (its Properties) and behind the grid's in-cell editors. They store their settings; the button
// item raises its ButtonClick and Click events when the grid presses one of its cells.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Mask {
    public partial class MaskProperties {
        public string EditMask { get; set; } = string.Empty;
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository {
    public partial class RepositoryItem : Component, ISupportInitialize {
        public string Name { get; set; }
        public virtual bool AutoHeight { get; set; } = true;
        bool readOnly;
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; OwnerEdit?.OnPropertiesChanged(); } }
        /// <summary>The editor these settings belong to, or null for an item of a grid column.</summary>
        public BaseEdit OwnerEdit { get; internal set; }
        /// <summary>
        /// Both are empty in this stub, so nothing is deferred between them, and setters such as
        /// ReadOnly notify OwnerEdit at once; the suite's repository item holds back its change
        /// notifications until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class RepositoryItemCollection : CollectionBase {
        public RepositoryItem this[int index] { get { return (RepositoryItem)List[index]; } }
        public int Add(RepositoryItem item) { return List.Add(item); }
        public void AddRange(RepositoryItem[] items) { foreach(RepositoryItem item in items) Add(item); }
    }

    public partial class RepositoryItemTextEdit : RepositoryItem {
        public virtual MaskProperties Mask { get; } = new MaskProperties();
        public virtual FormatInfo DisplayFormat { get; } = new FormatInfo();
        public virtual FormatInfo EditFormat { get; } = new FormatInfo();
    }

    public partial class RepositoryItemButtonEdit : RepositoryItemTextEdit {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        TextEditStyles textEditStyle;
        public virtual TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; OwnerEdit?.OnPropertiesChanged(); } }
        public event ButtonPressedEventHandler ButtonClick;
        public event EventHandler Click;
        /// <summary>Raises Click and then ButtonClick for the given button, as a press does.</summary>
        public void PerformClick(object sender, EditorButton button) {
            Click?.Invoke(sender, EventArgs.Empty);
            ButtonClick?.Invoke(sender, new ButtonPressedEventArgs(button));
        }
    }

    public partial class RepositoryItemPopupBase : RepositoryItemButtonEdit { }

    public partial class RepositoryItemTimeEdit : RepositoryItemButtonEdit { }

    public partial class RepositoryItemDateEdit : RepositoryItemPopupBase {
        public DateTime MinValue { get; set; }
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
    }

    public partial class RepositoryItemComboBox : RepositoryItemPopupBase {
        public RepositoryItemComboBox() { Items = CreateItemCollection(); }
        protected virtual ComboBoxItemCollection CreateItemCollection() { return new ComboBoxItemCollection(this); }
        public ComboBoxItemCollection Items { get; }
    }

    public partial class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase {
        public string SelectAllItemCaption { get; set; } = string.Empty;
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
    }

    public partial class RepositoryItemMemoEdit : RepositoryItemTextEdit {
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Vertical;
        public bool WordWrap { get; set; } = true;
    }

    public partial class RepositoryItemCheckEdit : RepositoryItem {
        string caption = string.Empty;
        public string Caption { get { return caption; } set { caption = value; OwnerEdit?.OnPropertiesChanged(); } }
        public string DisplayValueChecked { get; set; }
        public string DisplayValueUnchecked { get; set; }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public StyleIndeterminate NullStyle { get; set; }
    }
}
