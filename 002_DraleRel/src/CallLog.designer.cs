using Microsoft.VisualBasic.CompilerServices;

namespace DraleRel
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class CallLog : global::System.Windows.Forms.Form
    {

        //Form overrides dispose to clean up the component list.
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        //Required by the Windows Form Designer
        private global::System.ComponentModel.IContainer components;

        private global::DraleRel.CustomButton _btnClear;
        internal virtual global::DraleRel.CustomButton btnClear
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _btnClear;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_btnClear != null)
                {
                    _btnClear.Click -= btnClear_Click;
                }

                _btnClear = value;
                if (_btnClear != null)
                {
                    _btnClear.Click += btnClear_Click;
                }
            }
        }
        private global::DraleRel.CustomButton _btnClose;
        internal virtual global::DraleRel.CustomButton btnClose
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _btnClose;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_btnClose != null)
                {
                    _btnClose.Click -= btnClose_Click;
                }

                _btnClose = value;
                if (_btnClose != null)
                {
                    _btnClose.Click += btnClose_Click;
                }
            }
        }
        private global::System.Windows.Forms.ComboBox _ddlType;
        internal virtual global::System.Windows.Forms.ComboBox ddlType
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _ddlType;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_ddlType != null)
                {
                    _ddlType.SelectedIndexChanged -= ddlType_SelectedIndexChanged;
                }

                _ddlType = value;
                if (_ddlType != null)
                {
                    _ddlType.SelectedIndexChanged += ddlType_SelectedIndexChanged;
                }
            }
        }
        internal global::DraleRel.CustomPanel pnlMain;
        internal global::DraleRel.CustomPanel pnlHeader;
        private global::System.Windows.Forms.Label lblHeader;
        private global::System.Windows.Forms.DataGridView _dgLog;
        internal virtual global::System.Windows.Forms.DataGridView dgLog
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _dgLog;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_dgLog != null)
                {
                    _dgLog.CellClick -= dgLog_CellClick;
                }

                _dgLog = value;
                if (_dgLog != null)
                {
                    _dgLog.CellClick += dgLog_CellClick;
                }
            }
        }

        private global::DraleRel.CustomButton _btnRedial;
        internal virtual global::DraleRel.CustomButton btnRedial
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _btnRedial;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_btnRedial != null)
                {
                    _btnRedial.Click -= btnRedial_Click;
                }

                _btnRedial = value;
                if (_btnRedial != null)
                {
                    _btnRedial.Click += btnRedial_Click;
                }
            }
        }
        internal global::System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn6;
        internal global::System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn7;
        internal global::System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn8;
        internal global::System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn9;
        internal global::System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn10;
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            _btnRedial = new global::DraleRel.CustomButton();
            _btnRedial.Click += new global::System.EventHandler(btnRedial_Click);
            pnlMain = new global::DraleRel.CustomPanel();
            _dgLog = new global::System.Windows.Forms.DataGridView();
            _dgLog.CellClick += new global::System.Windows.Forms.DataGridViewCellEventHandler(dgLog_CellClick);
            DataGridViewTextBoxColumn6 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn7 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn8 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn9 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn10 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            pnlHeader = new global::DraleRel.CustomPanel();
            lblHeader = new global::System.Windows.Forms.Label();
            _ddlType = new global::System.Windows.Forms.ComboBox();
            _ddlType.SelectedIndexChanged += new global::System.EventHandler(ddlType_SelectedIndexChanged);
            _btnClose = new global::DraleRel.CustomButton();
            _btnClose.Click += new global::System.EventHandler(btnClose_Click);
            _btnClear = new global::DraleRel.CustomButton();
            _btnClear.Click += new global::System.EventHandler(btnClear_Click);
            pnlMain.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)_dgLog).BeginInit();
            pnlHeader.SuspendLayout();
            SuspendLayout();
            _btnRedial.Enabled = false;
            _btnRedial.Location = new global::System.Drawing.Point(330, 430);
            _btnRedial.Name = "_btnRedial";
            _btnRedial.RoundCorners = global::DraleRel.Corners.All;
            _btnRedial.Size = new global::System.Drawing.Size(106, 23);
            _btnRedial.TabIndex = 39;
            _btnRedial.Text = "Tekrar Ara";
            pnlMain.BackColor = global::System.Drawing.Color.FromArgb((int)Conversions.ToByte(247), (int)Conversions.ToByte(243), (int)Conversions.ToByte(235));
            pnlMain.Controls.Add(_dgLog);
            pnlMain.Controls.Add(pnlHeader);
            pnlMain.Location = new global::System.Drawing.Point(5, 5);
            pnlMain.Name = "pnlMain";
            pnlMain.Size = new global::System.Drawing.Size(512, 417);
            pnlMain.TabIndex = 38;
            pnlMain.Text = "PanelControl2";
            _dgLog.AllowUserToAddRows = false;
            _dgLog.AllowUserToDeleteRows = false;
            _dgLog.AllowUserToResizeRows = false;
            _dgLog.AutoSizeColumnsMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            _dgLog.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
            _dgLog.ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            _dgLog.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[] { DataGridViewTextBoxColumn6, DataGridViewTextBoxColumn7, DataGridViewTextBoxColumn8, DataGridViewTextBoxColumn9, DataGridViewTextBoxColumn10 });
            _dgLog.Dock = global::System.Windows.Forms.DockStyle.Fill;
            _dgLog.Location = new global::System.Drawing.Point(0, 34);
            _dgLog.Name = "_dgLog";
            _dgLog.RowHeadersVisible = false;
            _dgLog.Size = new global::System.Drawing.Size(512, 383);
            _dgLog.TabIndex = 34;
            DataGridViewTextBoxColumn6.DataPropertyName = "Type";
            DataGridViewTextBoxColumn6.FillWeight = 73.81836f;
            DataGridViewTextBoxColumn6.HeaderText = "Tür";
            DataGridViewTextBoxColumn6.Name = "DataGridViewTextBoxColumn6";
            DataGridViewTextBoxColumn7.DataPropertyName = "Date2";
            DataGridViewTextBoxColumn7.FillWeight = 97.11341f;
            DataGridViewTextBoxColumn7.HeaderText = "Arama Tarihi";
            DataGridViewTextBoxColumn7.Name = "DataGridViewTextBoxColumn7";
            DataGridViewTextBoxColumn8.DataPropertyName = "CallerId";
            DataGridViewTextBoxColumn8.FillWeight = 96.44671f;
            DataGridViewTextBoxColumn8.HeaderText = "Telefon No";
            DataGridViewTextBoxColumn8.Name = "DataGridViewTextBoxColumn8";
            DataGridViewTextBoxColumn9.DataPropertyName = "CallerName";
            DataGridViewTextBoxColumn9.FillWeight = 173.4868f;
            DataGridViewTextBoxColumn9.HeaderText = "Açıklama";
            DataGridViewTextBoxColumn9.Name = "DataGridViewTextBoxColumn9";
            DataGridViewTextBoxColumn10.DataPropertyName = "Duration";
            DataGridViewTextBoxColumn10.FillWeight = 59.13472f;
            DataGridViewTextBoxColumn10.HeaderText = "Süre";
            DataGridViewTextBoxColumn10.Name = "DataGridViewTextBoxColumn10";
            pnlHeader.Controls.Add(lblHeader);
            pnlHeader.Controls.Add(_ddlType);
            pnlHeader.Dock = global::System.Windows.Forms.DockStyle.Top;
            pnlHeader.Location = new global::System.Drawing.Point(0, 0);
            pnlHeader.Name = "pnlHeader";
            pnlHeader.Size = new global::System.Drawing.Size(512, 34);
            pnlHeader.TabIndex = 33;
            lblHeader.AutoSize = true;
            lblHeader.BackColor = global::System.Drawing.Color.Transparent;
            lblHeader.Location = new global::System.Drawing.Point(7, 9);
            lblHeader.Name = "lblHeader";
            lblHeader.Size = new global::System.Drawing.Size(68, 13);
            lblHeader.TabIndex = 6;
            lblHeader.Text = "Arama Türü :";
            lblHeader.TextAlign = global::System.Drawing.ContentAlignment.TopRight;
            _ddlType.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            _ddlType.Items.AddRange(new object[] { "Tüm Aramalar", "Cevapsız", "Giden Arama", "Gelen Arama" });
            _ddlType.Location = new global::System.Drawing.Point(81, 6);
            _ddlType.Name = "_ddlType";
            _ddlType.Size = new global::System.Drawing.Size(197, 21);
            _ddlType.TabIndex = 0;
            _btnClose.Location = new global::System.Drawing.Point(442, 430);
            _btnClose.Name = "_btnClose";
            _btnClose.RoundCorners = global::DraleRel.Corners.All;
            _btnClose.Size = new global::System.Drawing.Size(75, 23);
            _btnClose.TabIndex = 21;
            _btnClose.Text = "Kapat";
            _btnClear.Location = new global::System.Drawing.Point(13, 429);
            _btnClear.Name = "_btnClear";
            _btnClear.RoundCorners = global::DraleRel.Corners.All;
            _btnClear.Size = new global::System.Drawing.Size(75, 23);
            _btnClear.TabIndex = 20;
            _btnClear.Text = "Temizle";
            AutoScaleDimensions = new global::System.Drawing.SizeF(6.0f, 13.0f);
            AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            BackColor = global::System.Drawing.Color.FromArgb((int)Conversions.ToByte(247), (int)Conversions.ToByte(243), (int)Conversions.ToByte(235));
            ClientSize = new global::System.Drawing.Size(529, 465);
            Controls.Add(_btnRedial);
            Controls.Add(pnlMain);
            Controls.Add(_btnClose);
            Controls.Add(_btnClear);
            FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CallLog";
            StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Çağrı Geçmişi";
            TopMost = true;
            pnlMain.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)_dgLog).EndInit();
            pnlHeader.ResumeLayout(false);
            pnlHeader.PerformLayout();
            Load += new global::System.EventHandler(CallLog_Load);
            ResumeLayout(false);
        }
    }
}
