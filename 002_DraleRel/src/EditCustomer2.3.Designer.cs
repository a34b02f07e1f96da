namespace DraleRel
{
    public partial class EditCustomer2 : System.Windows.Forms.Form
    {
        internal DevExpress.XtraEditors.TextEdit txtName4
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _txtName4;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_txtName4 != null)
                {
                    _txtName4.TextChanged -= txtSaveChanged;
                }

                _txtName4 = value;
                if (_txtName4 != null)
                {
                    _txtName4.TextChanged += txtSaveChanged;
                }
            }
        }

        internal DevExpress.XtraEditors.TextEdit txtFileNo
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _txtFileNo;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_txtFileNo != null)
                {
                    _txtFileNo.TextChanged -= txtSaveChanged;
                }

                _txtFileNo = value;
                if (_txtFileNo != null)
                {
                    _txtFileNo.TextChanged += txtSaveChanged;
                }
            }
        }

        internal DevExpress.XtraEditors.TextEdit txtTotal
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _txtTotal;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_txtTotal != null)
                {
                    _txtTotal.TextChanged -= txtSaveChanged;
                }

                _txtTotal = value;
                if (_txtTotal != null)
                {
                    _txtTotal.TextChanged += txtSaveChanged;
                }
            }
        }

        internal CustomButton btnCall3
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _btnCall3;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_btnCall3 != null)
                {
                    _btnCall3.Click -= btnCall3_Click;
                }

                _btnCall3 = value;
                if (_btnCall3 != null)
                {
                    _btnCall3.Click += btnCall3_Click;
                }
            }
        }

        internal DevExpress.XtraEditors.DateEdit txtBirthDate
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _txtBirthDate;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_txtBirthDate != null)
                {
                    _txtBirthDate.TextChanged -= txtSaveChanged;
                }

                _txtBirthDate = value;
                if (_txtBirthDate != null)
                {
                    _txtBirthDate.TextChanged += txtSaveChanged;
                }
            }
        }

        internal DevExpress.XtraEditors.TextEdit txtEsasNo
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _txtEsasNo;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_txtEsasNo != null)
                {
                    _txtEsasNo.TextChanged -= txtSaveChanged;
                }

                _txtEsasNo = value;
                if (_txtEsasNo != null)
                {
                    _txtEsasNo.TextChanged += txtSaveChanged;
                }
            }
        }

        internal CustomButton btnSms0
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _btnSms0;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_btnSms0 != null)
                {
                    _btnSms0.Click -= btnSms0_Click;
                }

                _btnSms0 = value;
                if (_btnSms0 != null)
                {
                    _btnSms0.Click += btnSms0_Click;
                }
            }
        }

        internal DevExpress.XtraEditors.TextEdit txtMotherName
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _txtMotherName;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_txtMotherName != null)
                {
                    _txtMotherName.TextChanged -= txtSaveChanged;
                }

                _txtMotherName = value;
                if (_txtMotherName != null)
                {
                    _txtMotherName.TextChanged += txtSaveChanged;
                }
            }
        }

        internal CustomButton btnCall4
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _btnCall4;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_btnCall4 != null)
                {
                    _btnCall4.Click -= btnCall4_Click;
                }

                _btnCall4 = value;
                if (_btnCall4 != null)
                {
                    _btnCall4.Click += btnCall4_Click;
                }
            }
        }

        internal CustomButton btnCall2
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _btnCall2;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_btnCall2 != null)
                {
                    _btnCall2.Click -= btnCall2_Click;
                }

                _btnCall2 = value;
                if (_btnCall2 != null)
                {
                    _btnCall2.Click += btnCall2_Click;
                }
            }
        }

        internal DevExpress.XtraEditors.TextEdit txtFatherName
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _txtFatherName;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_txtFatherName != null)
                {
                    _txtFatherName.TextChanged -= txtSaveChanged;
                }

                _txtFatherName = value;
                if (_txtFatherName != null)
                {
                    _txtFatherName.TextChanged += txtSaveChanged;
                }
            }
        }

        internal DevExpress.XtraEditors.TextEdit txtPhone1
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _txtPhone1;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_txtPhone1 != null)
                {
                    _txtPhone1.TextChanged -= txtSaveChanged;
                }

                _txtPhone1 = value;
                if (_txtPhone1 != null)
                {
                    _txtPhone1.TextChanged += txtSaveChanged;
                }
            }
        }

        internal DevExpress.XtraEditors.TextEdit txtAgent
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _txtAgent;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_txtAgent != null)
                {
                    _txtAgent.TextChanged -= txtSaveChanged;
                }

                _txtAgent = value;
                if (_txtAgent != null)
                {
                    _txtAgent.TextChanged += txtSaveChanged;
                }
            }
        }

        internal DevExpress.XtraEditors.TextEdit txtIcraDairesi
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _txtIcraDairesi;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_txtIcraDairesi != null)
                {
                    _txtIcraDairesi.TextChanged -= txtSaveChanged;
                }

                _txtIcraDairesi = value;
                if (_txtIcraDairesi != null)
                {
                    _txtIcraDairesi.TextChanged += txtSaveChanged;
                }
            }
        }

        internal DevExpress.XtraEditors.TextEdit txtPhone2
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _txtPhone2;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_txtPhone2 != null)
                {
                    _txtPhone2.TextChanged -= txtSaveChanged;
                }

                _txtPhone2 = value;
                if (_txtPhone2 != null)
                {
                    _txtPhone2.TextChanged += txtSaveChanged;
                }
            }
        }

        internal DevExpress.XtraEditors.TextEdit txtTcNo
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _txtTcNo;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_txtTcNo != null)
                {
                    _txtTcNo.TextChanged -= txtSaveChanged;
                }

                _txtTcNo = value;
                if (_txtTcNo != null)
                {
                    _txtTcNo.TextChanged += txtSaveChanged;
                }
            }
        }

        internal DevExpress.XtraEditors.TextEdit txtName0
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _txtName0;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_txtName0 != null)
                {
                    _txtName0.TextChanged -= txtSaveChanged;
                }

                _txtName0 = value;
                if (_txtName0 != null)
                {
                    _txtName0.TextChanged += txtSaveChanged;
                }
            }
        }

        internal CustomButton btnCall1
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _btnCall1;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_btnCall1 != null)
                {
                    _btnCall1.Click -= btnCall1_Click;
                }

                _btnCall1 = value;
                if (_btnCall1 != null)
                {
                    _btnCall1.Click += btnCall1_Click;
                }
            }
        }

        internal DevExpress.XtraEditors.TextEdit txtCity
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _txtCity;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_txtCity != null)
                {
                    _txtCity.TextChanged -= txtSaveChanged;
                }

                _txtCity = value;
                if (_txtCity != null)
                {
                    _txtCity.TextChanged += txtSaveChanged;
                }
            }
        }

        internal CustomButton btnCall0
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _btnCall0;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_btnCall0 != null)
                {
                    _btnCall0.Click -= btnCall0_Click;
                }

                _btnCall0 = value;
                if (_btnCall0 != null)
                {
                    _btnCall0.Click += btnCall0_Click;
                }
            }
        }

        internal DevExpress.XtraEditors.TextEdit txtPhone0
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _txtPhone0;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_txtPhone0 != null)
                {
                    _txtPhone0.TextChanged -= txtSaveChanged;
                }

                _txtPhone0 = value;
                if (_txtPhone0 != null)
                {
                    _txtPhone0.TextChanged += txtSaveChanged;
                }
            }
        }

        internal DevExpress.XtraEditors.TextEdit txtPhone3
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _txtPhone3;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_txtPhone3 != null)
                {
                    _txtPhone3.TextChanged -= txtSaveChanged;
                }

                _txtPhone3 = value;
                if (_txtPhone3 != null)
                {
                    _txtPhone3.TextChanged += txtSaveChanged;
                }
            }
        }

        internal DevExpress.XtraEditors.TextEdit txtName5
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _txtName5;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_txtName5 != null)
                {
                    _txtName5.TextChanged -= txtSaveChanged;
                }

                _txtName5 = value;
                if (_txtName5 != null)
                {
                    _txtName5.TextChanged += txtSaveChanged;
                }
            }
        }

        internal DevExpress.XtraEditors.TextEdit txtFileType
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _txtFileType;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_txtFileType != null)
                {
                    _txtFileType.TextChanged -= txtSaveChanged;
                }

                _txtFileType = value;
                if (_txtFileType != null)
                {
                    _txtFileType.TextChanged += txtSaveChanged;
                }
            }
        }

        internal CustomButton btnSms5
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _btnSms5;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_btnSms5 != null)
                {
                    _btnSms5.Click -= btnSms5_Click;
                }

                _btnSms5 = value;
                if (_btnSms5 != null)
                {
                    _btnSms5.Click += btnSms5_Click;
                }
            }
        }

        internal DevExpress.XtraEditors.TextEdit txtFileAccount
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _txtFileAccount;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_txtFileAccount != null)
                {
                    _txtFileAccount.TextChanged -= txtSaveChanged;
                }

                _txtFileAccount = value;
                if (_txtFileAccount != null)
                {
                    _txtFileAccount.TextChanged += txtSaveChanged;
                }
            }
        }

        internal DevExpress.XtraEditors.TextEdit txtPhone4
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _txtPhone4;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_txtPhone4 != null)
                {
                    _txtPhone4.TextChanged -= txtSaveChanged;
                }

                _txtPhone4 = value;
                if (_txtPhone4 != null)
                {
                    _txtPhone4.TextChanged += txtSaveChanged;
                }
            }
        }

        internal CustomButton btnSms4
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _btnSms4;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_btnSms4 != null)
                {
                    _btnSms4.Click -= btnSms4_Click;
                }

                _btnSms4 = value;
                if (_btnSms4 != null)
                {
                    _btnSms4.Click += btnSms4_Click;
                }
            }
        }

        internal DevExpress.XtraEditors.TextEdit txtName3
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _txtName3;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_txtName3 != null)
                {
                    _txtName3.TextChanged -= txtSaveChanged;
                }

                _txtName3 = value;
                if (_txtName3 != null)
                {
                    _txtName3.TextChanged += txtSaveChanged;
                }
            }
        }

        internal CustomButton btnSms3
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _btnSms3;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_btnSms3 != null)
                {
                    _btnSms3.Click -= btnSms3_Click;
                }

                _btnSms3 = value;
                if (_btnSms3 != null)
                {
                    _btnSms3.Click += btnSms3_Click;
                }
            }
        }

        internal DevExpress.XtraEditors.TextEdit txtPhone5
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _txtPhone5;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_txtPhone5 != null)
                {
                    _txtPhone5.TextChanged -= txtSaveChanged;
                }

                _txtPhone5 = value;
                if (_txtPhone5 != null)
                {
                    _txtPhone5.TextChanged += txtSaveChanged;
                }
            }
        }

        internal CustomButton btnSms2
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _btnSms2;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_btnSms2 != null)
                {
                    _btnSms2.Click -= btnSms2_Click;
                }

                _btnSms2 = value;
                if (_btnSms2 != null)
                {
                    _btnSms2.Click += btnSms2_Click;
                }
            }
        }

        internal CustomButton btnCall5
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _btnCall5;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_btnCall5 != null)
                {
                    _btnCall5.Click -= btnCall5_Click;
                }

                _btnCall5 = value;
                if (_btnCall5 != null)
                {
                    _btnCall5.Click += btnCall5_Click;
                }
            }
        }

        internal CustomButton btnSms1
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _btnSms1;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_btnSms1 != null)
                {
                    _btnSms1.Click -= btnSms1_Click;
                }

                _btnSms1 = value;
                if (_btnSms1 != null)
                {
                    _btnSms1.Click += btnSms1_Click;
                }
            }
        }

        internal DevExpress.XtraEditors.MemoEdit txtNote
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _txtNote;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_txtNote != null)
                {
                    _txtNote.TextChanged -= txtSaveChanged;
                    _txtNote.TextChanged -= CheckCanSaveNoteChanged;
                }

                _txtNote = value;
                if (_txtNote != null)
                {
                    _txtNote.TextChanged += txtSaveChanged;
                    _txtNote.TextChanged += CheckCanSaveNoteChanged;
                }
            }
        }

        internal CustomButton btnSave
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _btnSave;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_btnSave != null)
                {
                    _btnSave.Click -= btnSave_Click;
                }

                _btnSave = value;
                if (_btnSave != null)
                {
                    _btnSave.Click += btnSave_Click;
                }
            }
        }

        internal CustomButton btnCancel
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _btnCancel;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_btnCancel != null)
                {
                    _btnCancel.Click -= btnCancel_Click;
                }

                _btnCancel = value;
                if (_btnCancel != null)
                {
                    _btnCancel.Click += btnCancel_Click;
                }
            }
        }
    }
}
