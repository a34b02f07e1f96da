// Stand-in for the editor suite's editors, built on ordinary WinForms controls: a text box inside
// each text editor, a drop-down list for the combo boxes, a month calendar for the date editor and
// a check box for the check editor. Text, EditValue, items and selection behave as DraleRel reads
// and sets them, and the events fire when code or the user changes the value.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.LookAndFeel {
    public partial class UserLookAndFeel {
        public string SkinName { get; set; } = string.Empty;
        public bool UseDefaultLookAndFeel { get; set; } = true;
    }
}

namespace DevExpress.XtraEditors {
    public partial class StyleController : Component, ISupportInitialize {
        public StyleController() { }
        public StyleController(IContainer container) { container?.Add(this); }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class BaseControl : Control {
        public string ToolTip { get; set; } = string.Empty;
    }

    public partial class BaseStyleControl : BaseControl {
        public StyleController StyleController { get; set; }
    }

    public partial class BaseButton : BaseStyleControl { }

    public partial class SimpleButton : BaseButton {
        public SimpleButton() { SetStyle(ControlStyles.Selectable | ControlStyles.StandardClick, true); Size = new Size(75, 23); }
        public void PerformClick() { OnClick(EventArgs.Empty); }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
        protected override void OnPaint(PaintEventArgs e) {
            ButtonRenderer.DrawButton(e.Graphics, ClientRectangle, Text, Font, Focused, Enabled ? System.Windows.Forms.VisualStyles.PushButtonState.Normal : System.Windows.Forms.VisualStyles.PushButtonState.Disabled);
        }
        protected override void OnKeyDown(KeyEventArgs e) {
            base.OnKeyDown(e);
            if(e.KeyCode == Keys.Enter || e.KeyCode == Keys.Space) PerformClick();
        }
    }

    public partial class BaseEdit : BaseControl {
        protected RepositoryItem fProperties;
        protected BaseEdit() { CreateRepositoryItem(); }
        /// <summary>
        /// Creates the editor's settings in fProperties, owned by this editor: the settings class
        /// registered for its EditorTypeName (RepositoryItem + EditorTypeName), else a RepositoryItem.
        /// </summary>
        protected virtual void CreateRepositoryItem() { fProperties = Registrator.EditorRegistrationInfo.Default.CreateRepositoryItem(EditorTypeName); fProperties.SetOwnerEdit(this); }
        public RepositoryItem Properties { get { return fProperties; } }
        /// <summary>
        /// Only stored in this stub; in the editor suite, the assigned controller's look and feel
        /// and appearance are applied to the editor.
        /// </summary>
        public StyleController StyleController { get; set; }
        public bool ReadOnly { get { return fProperties.ReadOnly; } set { fProperties.ReadOnly = value; } }
        public virtual object EditValue { get; set; }
        public event EventHandler EditValueChanged;
        protected virtual void OnEditValueChanged() { EditValueChanged?.Invoke(this, EventArgs.Empty); }
        /// <summary>Called when a setting of Properties changes that the editor shows.</summary>
        protected internal virtual void OnPropertiesChanged() { }
    }

    public partial class TextEdit : BaseEdit {
        protected readonly TextBox textBox = new TextBox { Dock = DockStyle.Fill };
        public TextEdit() {
            Size = new Size(100, 20);
            Controls.Add(textBox);
            textBox.TextChanged += (s, e) => { OnTextChanged(e); OnEditValueChanged(); };
            textBox.KeyDown += (s, e) => OnKeyDown(e);
            textBox.KeyPress += (s, e) => OnKeyPress(e);
            textBox.KeyUp += (s, e) => OnKeyUp(e);
            textBox.GotFocus += (s, e) => OnGotFocus(e);
            textBox.LostFocus += (s, e) => OnLostFocus(e);
            textBox.Click += (s, e) => OnClick(e);
        }
        protected override void CreateRepositoryItem() { fProperties = new RepositoryItemTextEdit(); fProperties.SetOwnerEdit(this); }
        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }
        public override string Text { get { return textBox.Text; } set { textBox.Text = value ?? string.Empty; } }
        /// <summary>
        /// EditValue here is always the text. A value that is set is turned into its display text
        /// by EditFormat, and null or DBNull into an empty string, so reading it back gives a
        /// string. The editor suite's TextEdit keeps the value as it was set, null included.
        /// </summary>
        public override object EditValue {
            get { return Text; }
            set { Text = value == null || value is DBNull ? string.Empty : Properties.EditFormat.GetDisplayText(value); }
        }
        public void SelectAll() { textBox.SelectAll(); }
        public new bool Focus() { return textBox.Focus(); }
        protected internal override void OnPropertiesChanged() { textBox.ReadOnly = Properties.ReadOnly; }
        protected override void OnForeColorChanged(EventArgs e) { base.OnForeColorChanged(e); textBox.ForeColor = ForeColor; }
    }

    public partial class MemoEdit : TextEdit {
        public MemoEdit() {
            textBox.Multiline = true;
            textBox.AcceptsReturn = true;
            textBox.ScrollBars = ScrollBars.Vertical;
        }
        protected override void CreateRepositoryItem() { fProperties = new RepositoryItemMemoEdit(); fProperties.SetOwnerEdit(this); }
        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }
    }

    public partial class ButtonEdit : TextEdit {
        protected override void CreateRepositoryItem() { fProperties = new RepositoryItemButtonEdit(); fProperties.SetOwnerEdit(this); }
        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }
        protected internal override void OnPropertiesChanged() {
            base.OnPropertiesChanged();
            textBox.ReadOnly = Properties.ReadOnly || Properties.TextEditStyle != TextEditStyles.Standard;
        }
    }

    /// <summary>
    /// A text editor with a drop-down button on its right that shows the control PopupContent
    /// gives, under the editor.
    /// </summary>
    public partial class PopupBaseEdit : ButtonEdit {
        readonly Button dropDownButton = new Button { Dock = DockStyle.Right, Width = 18, Text = "v", TabStop = false, FlatStyle = FlatStyle.Flat };
        ToolStripDropDown popup;
        public PopupBaseEdit() {
            Controls.Add(dropDownButton);
            dropDownButton.Click += (s, e) => ShowPopup();
        }
        protected override void CreateRepositoryItem() { fProperties = new RepositoryItemPopupBase(); fProperties.SetOwnerEdit(this); }
        protected virtual Control CreatePopupContent() { return null; }
        public void ShowPopup() {
            if(!Enabled || Properties.ReadOnly) return;
            Control content = CreatePopupContent();
            if(content == null) return;
            popup = new ToolStripDropDown { Padding = Padding.Empty };
            popup.Items.Add(new ToolStripControlHost(content) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = content.Size });
            popup.Closed += (s, e) => OnPopupClosed(content);
            popup.Show(this, new Point(0, Height));
        }
        public void ClosePopup() { popup?.Close(); }
        protected virtual void OnPopupClosed(Control content) { }
    }

    public partial class PopupBaseAutoSearchEdit : PopupBaseEdit { }

    public partial class ComboBoxEdit : PopupBaseAutoSearchEdit {
        int selectedIndex = -1;
        public ComboBoxEdit() {
            Properties.Items.CollectionChanged += (s, e) => {
                if(e.Action != CollectionChangeAction.Add) selectedIndex = -1;
            };
            textBox.TextChanged += (s, e) => SelectMatchingItem();
        }
        protected override void CreateRepositoryItem() { fProperties = new RepositoryItemComboBox(); fProperties.SetOwnerEdit(this); }
        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }
        public event EventHandler SelectedIndexChanged;
        public int SelectedIndex {
            get { return selectedIndex; }
            set {
                if(value < -1 || value >= Properties.Items.Count) value = -1;
                bool changed = value != selectedIndex;
                selectedIndex = value;
                textBox.Text = value < 0 ? string.Empty : Properties.Items.GetItemDescription(Properties.Items[value]);
                if(changed) SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public object SelectedItem {
            get { return selectedIndex < 0 ? null : Properties.Items[selectedIndex]; }
            set { SelectedIndex = Properties.Items.IndexOf(value); }
        }
        /// <summary>
        /// A value found in Items selects that item. Any other value falls to the text editor and
        /// comes back as its display text, unlike the editor suite, where EditValue keeps the
        /// object that was set.
        /// </summary>
        public override object EditValue {
            get { return SelectedItem ?? Text; }
            set {
                int index = Properties.Items.IndexOf(value);
                if(index >= 0) SelectedIndex = index;
                else base.EditValue = value;
            }
        }
        /// <summary>Text typed or set keeps the item whose text it is selected, or none.</summary>
        void SelectMatchingItem() {
            if(selectedIndex >= 0 && Properties.Items.GetItemDescription(Properties.Items[selectedIndex]) == Text) return;
            int index = -1;
            for(int i = 0; i < Properties.Items.Count && index < 0; i++)
                if(Properties.Items.GetItemDescription(Properties.Items[i]) == Text) index = i;
            if(index == selectedIndex) return;
            selectedIndex = index;
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }
        protected override Control CreatePopupContent() {
            var list = new ListBox { Font = Font, Width = Math.Max(Width, 80), IntegralHeight = false };
            foreach(object item in Properties.Items) list.Items.Add(Properties.Items.GetItemDescription(item));
            list.Height = Math.Min(200, Math.Max(1, list.Items.Count) * list.ItemHeight + 4);
            list.SelectedIndex = selectedIndex;
            list.Click += (s, e) => { if(list.SelectedIndex >= 0) { SelectedIndex = list.SelectedIndex; ClosePopup(); } };
            return list;
        }
    }

    public partial class CheckedComboBoxEdit : PopupBaseEdit {
        protected override void CreateRepositoryItem() { fProperties = new RepositoryItemCheckedComboBoxEdit(); fProperties.SetOwnerEdit(this); }
        public new RepositoryItemCheckedComboBoxEdit Properties { get { return (RepositoryItemCheckedComboBoxEdit)base.Properties; } }
        protected override Control CreatePopupContent() {
            var list = new CheckedListBox { Width = Math.Max(Width, 120), CheckOnClick = true, IntegralHeight = false };
            foreach(CheckedListBoxItem item in Properties.Items) list.Items.Add(item.ToString(), item.CheckState);
            list.Height = Math.Min(200, Math.Max(1, list.Items.Count) * list.ItemHeight + 6);
            return list;
        }
        protected override void OnPopupClosed(Control content) {
            var list = (CheckedListBox)content;
            var checkedTexts = new System.Collections.Generic.List<string>();
            for(int i = 0; i < Properties.Items.Count; i++) {
                Properties.Items[i].CheckState = list.GetItemCheckState(i);
                if(Properties.Items[i].CheckState == CheckState.Checked) checkedTexts.Add(Properties.Items[i].ToString());
            }
            Text = string.Join(", ", checkedTexts);
        }
    }

    public partial class DateEdit : PopupBaseEdit {
        protected override void CreateRepositoryItem() { fProperties = new RepositoryItemDateEdit(); fProperties.SetOwnerEdit(this); }
        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }
        string DateFormat {
            get {
                if(!string.IsNullOrEmpty(Properties.Mask.EditMask)) return Properties.Mask.EditMask;
                return string.IsNullOrEmpty(Properties.DisplayFormat.FormatString) ? "dd.MM.yyyy" : Properties.DisplayFormat.FormatString;
            }
        }
        /// <summary>The date of a text in the editor's format, in dd.MM.yyyy or in the current culture.</summary>
        DateTime? Parse(string text) {
            if(string.IsNullOrWhiteSpace(text)) return null;
            if(DateTime.TryParseExact(text.Trim(), new[] { DateFormat, "dd.MM.yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date)) return date;
            if(DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date)) return date;
            return null;
        }
        public override string Text {
            get { return base.Text; }
            set {
                DateTime? date = Parse(value);
                base.Text = date.HasValue ? date.Value.ToString(DateFormat, CultureInfo.InvariantCulture) : value;
            }
        }
        /// <summary>
        /// Read back by parsing the current text, so a text that is not a date gives null; the
        /// editor suite's DateEdit keeps the value that was set instead.
        /// </summary>
        public override object EditValue {
            get { DateTime? date = Parse(Text); return date.HasValue ? (object)date.Value : null; }
            set { base.Text = value is DateTime date ? date.ToString(DateFormat, CultureInfo.InvariantCulture) : value == null || value is DBNull ? string.Empty : value.ToString(); }
        }
        protected override Control CreatePopupContent() {
            var calendar = new MonthCalendar { MaxSelectionCount = 1 };
            if(EditValue is DateTime date) calendar.SetDate(date);
            calendar.DateSelected += (s, e) => { EditValue = e.Start; ClosePopup(); };
            return calendar;
        }
    }

    public partial class CheckEdit : BaseEdit {
        readonly CheckBox checkBox = new CheckBox { Dock = DockStyle.Fill };
        public CheckEdit() {
            Size = new Size(75, 19);
            Controls.Add(checkBox);
            checkBox.CheckedChanged += (s, e) => { CheckedChanged?.Invoke(this, EventArgs.Empty); OnEditValueChanged(); };
        }
        protected override void CreateRepositoryItem() { fProperties = new RepositoryItemCheckEdit(); fProperties.SetOwnerEdit(this); }
        public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }
        public event EventHandler CheckedChanged;
        public bool Checked { get { return checkBox.Checked; } set { checkBox.Checked = value; } }
        public override object EditValue {
            get { return Checked ? Properties.ValueChecked : Properties.ValueUnchecked; }
            set { Checked = value is bool on ? on : Equals(value, Properties.ValueChecked); }
        }
        protected internal override void OnPropertiesChanged() {
            checkBox.Text = Properties.Caption;
            checkBox.AutoCheck = !Properties.ReadOnly;
        }
    }
}
