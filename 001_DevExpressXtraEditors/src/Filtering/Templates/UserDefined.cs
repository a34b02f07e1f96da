/*
 * Hosts one UserDefinedList that fills the control and keeps its back and fore colors matched to
 * the nearest ancestor with a real color. Both colors are looked up again when the parent is set
 * or the parent's back color changes. The lookup walks up the parent chain, skipping transparent
 * and empty colors. If no ancestor qualifies, the list keeps its current colors.
 */
using DevExpress.XtraEditors.Filtering.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Filtering.Templates {
    [Browsable(false)]
    [ToolboxItem(false)]
    public class UserDefined : XtraUserControl
    {
        IContainer components = null;
        UserDefinedList Part_UserDefinedFilters;

        public UserDefined() {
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
        void CheckParentBackColor(Control parent) {
            while(parent != null) {
                if(parent.BackColor != Color.Transparent && !parent.BackColor.IsEmpty) {
                    Part_UserDefinedFilters.BackColor = parent.BackColor;
                    return;
                }
                parent = parent.Parent;
            }
        }
        /// <summary>
        /// The fore color is searched separately from the back color, so the two may come from
        /// different ancestors.
        /// </summary>
        void CheckParentForeColor(Control parent) {
            while(parent != null) {
                if(parent.ForeColor != Color.Transparent && !parent.ForeColor.IsEmpty) {
                    Part_UserDefinedFilters.ForeColor = parent.ForeColor;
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
        /// The 9-pixel top padding places the docked list 9 pixels below the top edge, inside the
        /// 46-pixel-high control.
        /// </summary>
        void InitializeComponent() {
            this.Part_UserDefinedFilters = new UserDefinedList();
            ((ISupportInitialize)(this.Part_UserDefinedFilters)).BeginInit();
            this.SuspendLayout();
            this.Part_UserDefinedFilters.Dock = DockStyle.Fill;
            this.Part_UserDefinedFilters.Location = new Point(0, 0);
            this.Part_UserDefinedFilters.Margin = new Padding(0);
            this.Part_UserDefinedFilters.Name = "Part_UserDefinedFilters";
            this.Part_UserDefinedFilters.Size = new Size(190, 46);
            this.Part_UserDefinedFilters.AccessibleName = "User defined";
            this.Part_UserDefinedFilters.TabIndex = 1;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.Part_UserDefinedFilters);
            this.Name = "UserDefined";
            this.Padding = new Padding(0, 9, 0, 0);
            this.Size = new Size(190, 46);
            ((ISupportInitialize)(this.Part_UserDefinedFilters)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
