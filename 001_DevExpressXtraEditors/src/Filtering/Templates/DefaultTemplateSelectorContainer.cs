/*
 * Stacks a selector combo box above a panel that fills the remaining space, using a one-column
 * table. The first row sizes to the combo box and the second row takes the rest of the height.
 * Through IXtraResizableControl it reports a minimum size of 200 by 200 and a maximum height of
 * 200.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Controls;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Filtering.Controls;

namespace DevExpress.XtraEditors.Filtering.Templates {
    [Browsable(false)]
    [ToolboxItem(false)]
    public class DefaultTemplateSelectorContainer : XtraUserControl, IXtraResizableControl {
        IContainer components = null;
        TableLayoutPanel tableLayoutPanel;
        Panel Part_TemplateContainer;
        ImageComboBoxEdit Part_Selector;

        public DefaultTemplateSelectorContainer() {
            InitializeComponent();
        }

        Size IXtraResizableControl.MinSize => new Size(200, 200);
        Size IXtraResizableControl.MaxSize => new Size(0, 200);

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent() {
            this.tableLayoutPanel = new TableLayoutPanel();
            this.Part_Selector = new CustomUIFiltersTemplateSelectorComboBox();
            this.Part_TemplateContainer = new Panel();
            this.tableLayoutPanel.SuspendLayout();
            ((ISupportInitialize)(this.Part_Selector.Properties)).BeginInit();
            this.SuspendLayout();
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.Part_Selector);
            this.tableLayoutPanel.Controls.Add(this.Part_TemplateContainer, 0, 1);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Location = new Point(0, 1);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new Size(200, 198);
            this.tableLayoutPanel.TabIndex = 3;
            this.Part_Selector.Dock = DockStyle.Fill;
            this.Part_Selector.Location = new Point(0, 0);
            this.Part_Selector.Margin = new Padding(0);
            this.Part_Selector.Name = "Part_Selector";
            this.Part_Selector.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.Part_Selector.Size = new Size(200, 20);
            this.Part_Selector.AccessibleName = "Values";
            this.Part_Selector.TabIndex = 1;
            this.Part_TemplateContainer.Dock = DockStyle.Fill;
            this.Part_TemplateContainer.Location = new Point(0, 23);
            this.Part_TemplateContainer.Margin = new Padding(0, 3, 0, 3);
            this.Part_TemplateContainer.Name = "Part_TemplateContainer";
            this.Part_TemplateContainer.Size = new Size(200, 172);
            this.Part_TemplateContainer.TabIndex = 0;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "DefaultTemplateSelectorContainer";
            this.Padding = new Padding(0, 1, 0, 1);
            this.Size = new Size(200, 200);
            this.tableLayoutPanel.ResumeLayout(false);
            ((ISupportInitialize)(this.Part_Selector.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
