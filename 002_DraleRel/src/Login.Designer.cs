namespace DraleRel
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class Login : global::System.Windows.Forms.Form
    {
        // Form overrides dispose to clean up the component list.
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components is not null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Required by the Windows Form Designer
        private global::System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Login));
            _btnOk = new CustomButton();
            _btnOk.Click += new global::System.EventHandler(btnOk_Click);
            lblName = new global::System.Windows.Forms.Label();
            txtName = new global::System.Windows.Forms.TextBox();
            txtPassword = new global::System.Windows.Forms.TextBox();
            lblPasssword = new global::System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // btnOk
            // 
            _btnOk.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            _btnOk.Location = new global::System.Drawing.Point(156, 81);
            _btnOk.Name = "_btnOk";
            _btnOk.RoundCorners = Corners.All;
            _btnOk.Size = new global::System.Drawing.Size(63, 23);
            _btnOk.TabIndex = 3;
            _btnOk.Text = "Giriş";
            // 
            // lblName
            // 
            lblName.AutoSize = true;
            lblName.Location = new global::System.Drawing.Point(12, 24);
            lblName.Name = "lblName";
            lblName.Size = new global::System.Drawing.Size(66, 13);
            lblName.TabIndex = 52;
            lblName.Text = "Telefon No :";
            // 
            // txtName
            // 
            txtName.Location = new global::System.Drawing.Point(87, 21);
            txtName.Name = "txtName";
            txtName.Size = new global::System.Drawing.Size(132, 20);
            txtName.TabIndex = 0;
            // 
            // txtPassword
            // 
            txtPassword.Location = new global::System.Drawing.Point(87, 47);
            txtPassword.Name = "txtPassword";
            txtPassword.PasswordChar = '*';
            txtPassword.Size = new global::System.Drawing.Size(132, 20);
            txtPassword.TabIndex = 2;
            // 
            // lblPasssword
            // 
            lblPasssword.AutoSize = true;
            lblPasssword.Location = new global::System.Drawing.Point(37, 50);
            lblPasssword.Name = "lblPasssword";
            lblPasssword.Size = new global::System.Drawing.Size(43, 13);
            lblPasssword.TabIndex = 85;
            lblPasssword.Text = "Parola :";
            // 
            // Login
            // 
            AcceptButton = _btnOk;
            AutoScaleDimensions = new global::System.Drawing.SizeF(6.0f, 13.0f);
            AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            BackColor = global::System.Drawing.Color.FromArgb(247, 243, 235);
            ClientSize = new global::System.Drawing.Size(236, 116);
            Controls.Add(txtPassword);
            Controls.Add(lblPasssword);
            Controls.Add(txtName);
            Controls.Add(lblName);
            Controls.Add(_btnOk);
            FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
            Icon = (global::System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Login";
            StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Kullanıcı Girişi";
            Load += new global::System.EventHandler(Login_Load);
            ResumeLayout(false);
            PerformLayout();
        }

        private CustomButton _btnOk;

        internal CustomButton btnOk
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _btnOk;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_btnOk is not null)
                {
                    _btnOk.Click -= btnOk_Click;
                }

                _btnOk = value;
                if (_btnOk is not null)
                {
                    _btnOk.Click += btnOk_Click;
                }
            }
        }

        internal global::System.Windows.Forms.Label lblName;
        internal global::System.Windows.Forms.TextBox txtName;
        internal global::System.Windows.Forms.TextBox txtPassword;
        internal global::System.Windows.Forms.Label lblPasssword;
    }
}
