/*
 * A color picker user control that combines a two-dimensional color field, a side slider, an alpha
 * bar, decimal R, G, B and A text boxes, a hex text box and a preview, all tied to one controller.
 * The constructor creates the controller before building the child controls. At load time, outside
 * the designer, each text box is tagged with its validation message and each child property is
 * bound to a controller property, so the controller holds the shared state. The public Color,
 * ShowPreview and AllowTransparency properties pass straight through to that controller.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Extensions;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;

namespace DevExpress.XtraEditors.ColorPick.Picker {
    [System.ComponentModel.ToolboxItem(false)]
    public class SimpleColorPickControl : XtraUserControl {
        SimpleColorPickControlController controller;
        private System.ComponentModel.IContainer components;
        private XYColorControl xyColorControl;
        private ZColorControl zColorControl;
        private TextEdit teRColor;
        private TextEdit teGColor;
        private TextEdit teBColor;
        private TextEdit teAColor;
        private LabelControl rLabel;
        private LabelControl gLabel;
        private LabelControl bLabel;
        private LabelControl aLabel;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errorProvider;
        private TableLayoutPanel rootLayoutPanel;
        private AlphaColorControl alphaColorControl;
        private ColorPreviewControl colorPreview;
        TextEdit teColor;
        TableLayoutPanel editorsLayoutPanel;

        public SimpleColorPickControl() {
            // CreateController is virtual and runs before InitializeComponent, so an override
            // executes before any child control exists and before a derived constructor body runs.
            this.controller = CreateController();
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            // Setup is skipped in the designer; at run time it runs after InitializeComponent has
            // created every child control.
            if(!DesignMode) {
                InitControls();
                Bind();
            }
        }

        protected virtual void InitControls() {
            // Each Tag holds the StringId that the validating handlers cast back and localize, so
            // a text box without one would make that cast fail.
            teRColor.Tag = StringId.ColorPickRedValidationMsg;
            teGColor.Tag = StringId.ColorPickGreenValidationMsg;
            teBColor.Tag = StringId.ColorPickBlueValidationMsg;
            teAColor.Tag = StringId.ColorPickOpacityValidationMsg;
            teColor.Tag = StringId.ColorPickColorHexValidationMsg;
            // InitializeComponent sets AutoHeight to false; it is switched on only here at run
            // time.
            teAColor.Properties.AutoHeight = true;
            teRColor.Properties.AutoHeight = true;
            teGColor.Properties.AutoHeight = true;
            teBColor.Properties.AutoHeight = true;
            teColor.Properties.AutoHeight = true;
        }

        protected virtual void Bind() {
            // With a null fourth argument the control property binds to the controller property of
            // the same name; otherwise the fourth argument names the controller property, as in
            // teColor.Text following HexColor.
            ControlExtensions.Bind(zColorControl, Controller, "ZValue", null, null, null);
            ControlExtensions.Bind(xyColorControl, Controller, "ZColor", null, null, null);
            ControlExtensions.Bind(xyColorControl, Controller, "XValue", null, null, null);
            ControlExtensions.Bind(xyColorControl, Controller, "YValue", null, null, null);
            ControlExtensions.Bind(colorPreview, Controller, "Color", null, null, null);
            ControlExtensions.Bind(teColor, Controller, "Text", "HexColor", null, null);
            ControlExtensions.Bind(teRColor, Controller, "Text", "RDecColor", null, null);
            ControlExtensions.Bind(teGColor, Controller, "Text", "GDecColor", null, null);
            ControlExtensions.Bind(teBColor, Controller, "Text", "BDecColor", null, null);
            ControlExtensions.Bind(teAColor, Controller, "Text", "ADecColor", null, null);
            ControlExtensions.Bind(alphaColorControl, Controller, "Alpha", null, null, null);
            ControlExtensions.Bind(alphaColorControl, Controller, "Color", null, null, null);
            // These three bindings show or hide the alpha bar, the A label and the A text box
            // together with AllowTransparency.
            ControlExtensions.Bind(alphaColorControl, Controller, "Visible", "AllowTransparency", null, null);
            ControlExtensions.Bind(aLabel, Controller, "Visible", "AllowTransparency", null, null);
            ControlExtensions.Bind(teAColor, Controller, "Visible", "AllowTransparency", null, null);
            ControlExtensions.Bind(colorPreview, Controller, "Visible", "ShowPreview", null, null);
        }

        protected virtual SimpleColorPickControlController CreateController() {
            return new SimpleColorPickControlController();
        }

        public Color Color {
            get { return Controller.Color; }
            set { Controller.Color = value; }
        }

        public bool ShowPreview {
            get { return Controller.ShowPreview; }
            set { Controller.ShowPreview = value; }
        }

        public bool AllowTransparency {
            get { return Controller.AllowTransparency; }
            set { Controller.AllowTransparency = value; }
        }

        /// <summary>
        /// The designer serializes Color only when it is not Color.Empty, and ResetColor restores
        /// that empty value.
        /// </summary>
        private bool ShouldSerializeColor() {
            return Color != Color.Empty;
        }

        private void ResetColor() {
            Color = Color.Empty;
        }

        /// <summary>
        /// Cancelling keeps focus in the box, and selecting all of the text lets the next keystroke
        /// replace it. The message comes from the StringId set as the Tag in InitControls.
        /// </summary>
        private void OnColorComponentValidating(object sender, System.ComponentModel.CancelEventArgs e) {
            TextEdit textEdit = (TextEdit)sender;
            if(!Controller.IsColorComponentValid(textEdit.Text)) {
                e.Cancel = true;
                textEdit.Select(0, textEdit.Text.Length);
                errorProvider.SetError(textEdit, Localizer.Active.GetLocalizedString((StringId)textEdit.Tag));
            }
        }

        /// <summary>
        /// Same flow as the component check, but the whole text is tested as one color string.
        /// </summary>
        private void OnColorHexStringValidating(object sender, System.ComponentModel.CancelEventArgs e) {
            TextEdit textEdit = (TextEdit)sender;
            if(!Controller.IsColorStringValid(textEdit.Text)) {
                e.Cancel = true;
                textEdit.Select(0, textEdit.Text.Length);
                errorProvider.SetError(textEdit, Localizer.Active.GetLocalizedString((StringId)textEdit.Tag));
            }
        }

        /// <summary>
        /// Validated follows only a successful check, so it clears any error left by an earlier
        /// failed attempt.
        /// </summary>
        private void OnColorValidated(object sender, EventArgs e) {
            TextEdit textEdit = (TextEdit)sender;
            errorProvider.SetError(textEdit, string.Empty);
        }

        public SimpleColorPickControlController Controller { get { return this.controller; } }

        protected override void Dispose(bool disposing) {
            // components owns the error provider, so disposing it releases that provider too.
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The root grid puts the color field and alpha bar in column 0 (252 px), the slider in
        /// column 2 (26 px), and the editors grid and hex box in column 4. The editors grid holds
        /// labels and boxes on rows 0, 2, 4 and 6, with fixed spacer rows between them and the
        /// preview on row 8.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.xyColorControl = new DevExpress.XtraEditors.ColorPick.Picker.XYColorControl();
            this.zColorControl = new DevExpress.XtraEditors.ColorPick.Picker.ZColorControl();
            this.teRColor = new DevExpress.XtraEditors.TextEdit();
            this.teGColor = new DevExpress.XtraEditors.TextEdit();
            this.teBColor = new DevExpress.XtraEditors.TextEdit();
            this.teAColor = new DevExpress.XtraEditors.TextEdit();
            this.rLabel = new DevExpress.XtraEditors.LabelControl();
            this.gLabel = new DevExpress.XtraEditors.LabelControl();
            this.bLabel = new DevExpress.XtraEditors.LabelControl();
            this.aLabel = new DevExpress.XtraEditors.LabelControl();
            this.errorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.rootLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.alphaColorControl = new DevExpress.XtraEditors.ColorPick.Picker.AlphaColorControl();
            this.teColor = new DevExpress.XtraEditors.TextEdit();
            this.editorsLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.colorPreview = new DevExpress.XtraEditors.ColorPick.Picker.ColorPreviewControl();
            ((System.ComponentModel.ISupportInitialize)(this.teRColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teGColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teBColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teAColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.rootLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teColor.Properties)).BeginInit();
            this.editorsLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // xyColorControl
            // 
            this.xyColorControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xyColorControl.Location = new System.Drawing.Point(0, 0);
            this.xyColorControl.Margin = new System.Windows.Forms.Padding(0);
            this.xyColorControl.Name = "xyColorControl";
            this.xyColorControl.Size = new System.Drawing.Size(252, 238);
            this.xyColorControl.TabIndex = 0;
            this.xyColorControl.Text = "xyColorControl1";
            this.xyColorControl.XValue = 0;
            this.xyColorControl.YValue = 0;
            this.xyColorControl.ZColor = System.Drawing.Color.Empty;
            // 
            // zColorControl
            // 
            this.zColorControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zColorControl.Location = new System.Drawing.Point(256, 0);
            this.zColorControl.Margin = new System.Windows.Forms.Padding(0);
            this.zColorControl.Name = "zColorControl";
            this.zColorControl.Size = new System.Drawing.Size(26, 238);
            this.zColorControl.TabIndex = 1;
            this.zColorControl.Text = "zColorControl1";
            this.zColorControl.ZValue = 0;
            // 
            // teRColor
            // 
            this.teRColor.AccessibleName = "Red";
            this.teRColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.teRColor.Location = new System.Drawing.Point(22, 0);
            this.teRColor.Margin = new System.Windows.Forms.Padding(0);
            this.teRColor.Name = "teRColor";
            this.teRColor.Properties.Appearance.Options.UseTextOptions = true;
            this.teRColor.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.teRColor.Properties.AutoHeight = false;
            this.teRColor.Size = new System.Drawing.Size(78, 20);
            this.teRColor.TabIndex = 3;
            this.teRColor.Validating += new System.ComponentModel.CancelEventHandler(this.OnColorComponentValidating);
            this.teRColor.Validated += new System.EventHandler(this.OnColorValidated);
            // 
            // teGColor
            // 
            this.teGColor.AccessibleName = "Green";
            this.teGColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.teGColor.Location = new System.Drawing.Point(22, 24);
            this.teGColor.Margin = new System.Windows.Forms.Padding(0);
            this.teGColor.Name = "teGColor";
            this.teGColor.Properties.Appearance.Options.UseTextOptions = true;
            this.teGColor.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.teGColor.Properties.AutoHeight = false;
            this.teGColor.Size = new System.Drawing.Size(78, 20);
            this.teGColor.TabIndex = 5;
            this.teGColor.Validating += new System.ComponentModel.CancelEventHandler(this.OnColorComponentValidating);
            this.teGColor.Validated += new System.EventHandler(this.OnColorValidated);
            // 
            // teBColor
            // 
            this.teBColor.AccessibleName = "Blue";
            this.teBColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.teBColor.Location = new System.Drawing.Point(22, 48);
            this.teBColor.Margin = new System.Windows.Forms.Padding(0);
            this.teBColor.Name = "teBColor";
            this.teBColor.Properties.Appearance.Options.UseTextOptions = true;
            this.teBColor.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.teBColor.Properties.AutoHeight = false;
            this.teBColor.Size = new System.Drawing.Size(78, 20);
            this.teBColor.TabIndex = 7;
            this.teBColor.Validating += new System.ComponentModel.CancelEventHandler(this.OnColorComponentValidating);
            this.teBColor.Validated += new System.EventHandler(this.OnColorValidated);
            // 
            // teAColor
            // 
            this.teAColor.AccessibleName = "Alpha";
            this.teAColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.teAColor.Location = new System.Drawing.Point(22, 72);
            this.teAColor.Margin = new System.Windows.Forms.Padding(0);
            this.teAColor.Name = "teAColor";
            this.teAColor.Properties.Appearance.Options.UseTextOptions = true;
            this.teAColor.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.teAColor.Properties.AutoHeight = false;
            this.teAColor.Size = new System.Drawing.Size(78, 20);
            this.teAColor.TabIndex = 9;
            this.teAColor.Validating += new System.ComponentModel.CancelEventHandler(this.OnColorComponentValidating);
            this.teAColor.Validated += new System.EventHandler(this.OnColorValidated);
            // 
            // rLabel
            // 
            this.rLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rLabel.Location = new System.Drawing.Point(3, 0);
            this.rLabel.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.rLabel.Name = "rLabel";
            this.rLabel.Size = new System.Drawing.Size(19, 20);
            this.rLabel.TabIndex = 2;
            this.rLabel.Text = "R:";
            // 
            // gLabel
            // 
            this.gLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gLabel.Location = new System.Drawing.Point(3, 24);
            this.gLabel.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.gLabel.Name = "gLabel";
            this.gLabel.Size = new System.Drawing.Size(19, 20);
            this.gLabel.TabIndex = 4;
            this.gLabel.Text = "G:";
            // 
            // bLabel
            // 
            this.bLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bLabel.Location = new System.Drawing.Point(4, 48);
            this.bLabel.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.bLabel.Name = "bLabel";
            this.bLabel.Size = new System.Drawing.Size(18, 20);
            this.bLabel.TabIndex = 6;
            this.bLabel.Text = "B:";
            // 
            // aLabel
            // 
            this.aLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aLabel.Location = new System.Drawing.Point(3, 72);
            this.aLabel.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.aLabel.Name = "aLabel";
            this.aLabel.Size = new System.Drawing.Size(19, 20);
            this.aLabel.TabIndex = 8;
            this.aLabel.Text = "A:";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // rootLayoutPanel
            // 
            this.rootLayoutPanel.ColumnCount = 5;
            this.rootLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 252F));
            this.rootLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.rootLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.rootLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.rootLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.rootLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.rootLayoutPanel.Controls.Add(this.xyColorControl, 0, 0);
            this.rootLayoutPanel.Controls.Add(this.zColorControl, 2, 0);
            this.rootLayoutPanel.Controls.Add(this.alphaColorControl, 0, 2);
            this.rootLayoutPanel.Controls.Add(this.teColor, 4, 2);
            this.rootLayoutPanel.Controls.Add(this.editorsLayoutPanel, 4, 0);
            this.rootLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rootLayoutPanel.Location = new System.Drawing.Point(12, 12);
            this.rootLayoutPanel.Name = "rootLayoutPanel";
            this.rootLayoutPanel.RowCount = 4;
            this.rootLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 238F));
            this.rootLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.rootLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.rootLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.rootLayoutPanel.Size = new System.Drawing.Size(390, 274);
            this.rootLayoutPanel.TabIndex = 13;
            // 
            // alphaColorControl
            // 
            this.alphaColorControl.Alpha = 255;
            this.alphaColorControl.Color = System.Drawing.Color.Empty;
            this.alphaColorControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.alphaColorControl.Location = new System.Drawing.Point(0, 242);
            this.alphaColorControl.Margin = new System.Windows.Forms.Padding(0);
            this.alphaColorControl.Name = "alphaColorControl";
            this.alphaColorControl.Size = new System.Drawing.Size(252, 20);
            this.alphaColorControl.TabIndex = 10;
            this.alphaColorControl.Text = "alphaColorControl";
            // 
            // teColor
            // 
            this.teColor.AccessibleName = "Color";
            this.teColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.teColor.Location = new System.Drawing.Point(312, 242);
            this.teColor.Margin = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.teColor.Name = "teColor";
            this.teColor.Properties.Appearance.Options.UseTextOptions = true;
            this.teColor.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.teColor.Properties.AutoHeight = false;
            this.teColor.Size = new System.Drawing.Size(78, 20);
            this.teColor.TabIndex = 12;
            this.teColor.Validating += new System.ComponentModel.CancelEventHandler(this.OnColorHexStringValidating);
            this.teColor.Validated += new System.EventHandler(this.OnColorValidated);
            // 
            // editorsLayoutPanel
            // 
            this.editorsLayoutPanel.ColumnCount = 2;
            this.editorsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.editorsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.editorsLayoutPanel.Controls.Add(this.aLabel, 0, 6);
            this.editorsLayoutPanel.Controls.Add(this.bLabel, 0, 4);
            this.editorsLayoutPanel.Controls.Add(this.gLabel, 0, 2);
            this.editorsLayoutPanel.Controls.Add(this.rLabel, 0, 0);
            this.editorsLayoutPanel.Controls.Add(this.colorPreview, 1, 8);
            this.editorsLayoutPanel.Controls.Add(this.teAColor, 1, 6);
            this.editorsLayoutPanel.Controls.Add(this.teBColor, 1, 4);
            this.editorsLayoutPanel.Controls.Add(this.teGColor, 1, 2);
            this.editorsLayoutPanel.Controls.Add(this.teRColor, 1, 0);
            this.editorsLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editorsLayoutPanel.Location = new System.Drawing.Point(290, 0);
            this.editorsLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.editorsLayoutPanel.Name = "editorsLayoutPanel";
            this.editorsLayoutPanel.RowCount = 9;
            this.editorsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.editorsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.editorsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.editorsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.editorsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.editorsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.editorsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.editorsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.editorsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.editorsLayoutPanel.Size = new System.Drawing.Size(100, 238);
            this.editorsLayoutPanel.TabIndex = 14;
            // 
            // colorPreview
            // 
            this.colorPreview.Color = System.Drawing.Color.Empty;
            this.colorPreview.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.colorPreview.Location = new System.Drawing.Point(22, 177);
            this.colorPreview.Margin = new System.Windows.Forms.Padding(0);
            this.colorPreview.Name = "colorPreview";
            this.colorPreview.Padding = new System.Windows.Forms.Padding(4);
            this.colorPreview.Size = new System.Drawing.Size(78, 61);
            this.colorPreview.TabIndex = 11;
            this.colorPreview.Text = "colorPreviewControl1";
            // 
            // SimpleColorPickControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rootLayoutPanel);
            this.Name = "SimpleColorPickControl";
            this.Padding = new System.Windows.Forms.Padding(12);
            this.Size = new System.Drawing.Size(414, 298);
            ((System.ComponentModel.ISupportInitialize)(this.teRColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teGColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teBColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teAColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.rootLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teColor.Properties)).EndInit();
            this.editorsLayoutPanel.ResumeLayout(false);
            this.editorsLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
