/*
 * Hosts one DatePeriodsList that fills the control and keeps its back and fore colors matched to
 * the nearest ancestor with a real color. Each time the parent is set or the parent's back color
 * changes, both colors are looked up again by walking up the parent chain. Transparent and empty
 * colors are skipped. If no ancestor qualifies, the list keeps the colors it already had.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Filtering.Controls;

namespace DevExpress.XtraEditors.Filtering.Templates {
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.ToolboxItem(false)]
    public class DatePeriods : XtraUserControl
    {
        System.ComponentModel.IContainer components = null;
        DatePeriodsList Part_DatePeriods;

        public DatePeriods() {
            InitializeComponent();
        }

        protected override void OnParentChanged(EventArgs e) {
            base.OnParentChanged(e);
            CheckParentColors();
        }
        protected override void OnParentBackColorChanged(EventArgs e) {
            base.OnParentBackColorChanged(e);
            CheckParentColors();
        }

        void CheckParentColors() {
            CheckParentBackColor(this.Parent);
            CheckParentForeColor(this.Parent);
        }
        /// <summary>
        /// The walk stops at the first ancestor whose back color is neither transparent nor empty.
        /// A transparent panel between this control and the form therefore passes the form's color
        /// down to the list.
        /// </summary>
        void CheckParentBackColor(Control parent) {
            while(parent != null) {
                if(parent.BackColor != Color.Transparent && !parent.BackColor.IsEmpty) {
                    Part_DatePeriods.BackColor = parent.BackColor;
                    return;
                }
                parent = parent.Parent;
            }
        }
        void CheckParentForeColor(Control parent) {
            while(parent != null) {
                if(parent.ForeColor != Color.Transparent && !parent.ForeColor.IsEmpty) {
                    Part_DatePeriods.ForeColor = parent.ForeColor;
                    return;
                }
                parent = parent.Parent;
            }
        }

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The 9-pixel top padding makes the docked list start 9 pixels below the control's top
        /// edge, so only 37 of the 46 pixels of height hold the list.
        /// </summary>
        void InitializeComponent() {
            this.Part_DatePeriods = new DatePeriodsList();
            ((System.ComponentModel.ISupportInitialize)(this.Part_DatePeriods)).BeginInit();
            this.SuspendLayout();
            this.Part_DatePeriods.Dock = DockStyle.Fill;
            this.Part_DatePeriods.Location = new Point(0, 0);
            this.Part_DatePeriods.Margin = new Padding(0);
            this.Part_DatePeriods.Name = "Part_DatePeriods";
            this.Part_DatePeriods.Size = new Size(190, 46);
            this.Part_DatePeriods.AccessibleName = "Dates period";
            this.Part_DatePeriods.TabIndex = 1;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.Part_DatePeriods);
            this.Name = "DatePeriods";
            this.Padding = new Padding(0, 9, 0, 0);
            this.Size = new Size(190, 46);
            ((System.ComponentModel.ISupportInitialize)(this.Part_DatePeriods)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
