using DevExpress.XtraEditors;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DraleRel
{
	public partial class EditCustomer1 : Form
	{
		internal ComboBoxEdit ddlGroup
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _ddlGroup;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_ddlGroup != null)
				{
					_ddlGroup.SelectedIndexChanged -= txtSaveChanged;
				}
				_ddlGroup = value;
				if (_ddlGroup != null)
				{
					_ddlGroup.SelectedIndexChanged += txtSaveChanged;
				}
			}
		}

		internal TextEdit txtFileNo
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _txtFileNo;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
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

		internal TextEdit txtPhone0
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _txtPhone0;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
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

		internal TextEdit txtName0
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _txtName0;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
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

		internal TextEdit txtPhone3
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _txtPhone3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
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

		internal TextEdit txtName3
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _txtName3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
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

		internal TextEdit txtPhone5
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _txtPhone5;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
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

		internal TextEdit txtName5
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _txtName5;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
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

		internal TextEdit txtPhone4
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _txtPhone4;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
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

		internal TextEdit txtName4
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _txtName4;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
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

		internal TextEdit txtFileType
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _txtFileType;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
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

		internal TextEdit txtFileAccount
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _txtFileAccount;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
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

		internal MemoEdit txtNote
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _txtNote;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_txtNote != null)
				{
					_txtNote.TextChanged -= txtSaveChanged;
				}
				_txtNote = value;
				if (_txtNote != null)
				{
					_txtNote.TextChanged += txtSaveChanged;
				}
			}
		}

		internal TextEdit txtPhone2
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _txtPhone2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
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

		internal TextEdit txtPhone1
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _txtPhone1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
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

		internal CustomButton btnCancel
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _btnCancel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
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

		internal CustomButton btnSms0
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _btnSms0;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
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

		internal CustomButton btnCall0
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _btnCall0;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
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

		internal CustomButton btnCall2
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _btnCall2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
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

		internal CustomButton btnCall1
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _btnCall1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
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

		internal CustomButton btnCall3
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _btnCall3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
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

		internal CustomButton btnCall5
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _btnCall5;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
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

		internal CustomButton btnCall4
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _btnCall4;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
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

		internal CustomButton btnAddNote
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _btnAddNote;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_btnAddNote != null)
				{
					_btnAddNote.Click -= btnAddNote_Click;
				}
				_btnAddNote = value;
				if (_btnAddNote != null)
				{
					_btnAddNote.Click += btnAddNote_Click;
				}
			}
		}

		internal TextEdit txtAgent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _txtAgent;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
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

		internal TextEdit txtPromiseValue
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _txtPromiseValue;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_txtPromiseValue != null)
				{
					_txtPromiseValue.EditValueChanged -= txtPromiseValue_EditValueChanged;
				}
				_txtPromiseValue = value;
				if (_txtPromiseValue != null)
				{
					_txtPromiseValue.EditValueChanged += txtPromiseValue_EditValueChanged;
				}
			}
		}

		internal TextEdit txtTotal
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _txtTotal;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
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

		internal CustomButton btnSave
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _btnSave;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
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

		internal CustomButton btnAddPromise
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _btnAddPromise;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_btnAddPromise != null)
				{
					_btnAddPromise.Click -= btnAddPromise_Click;
				}
				_btnAddPromise = value;
				if (_btnAddPromise != null)
				{
					_btnAddPromise.Click += btnAddPromise_Click;
				}
			}
		}

		internal CustomTabControl tabMenu
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _tabMenu;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_tabMenu != null)
				{
					_tabMenu.SelectedIndexChanged -= tabMenu_SelectedIndexChanged;
				}
				_tabMenu = value;
				if (_tabMenu != null)
				{
					_tabMenu.SelectedIndexChanged += tabMenu_SelectedIndexChanged;
				}
			}
		}

		internal CheckEdit chkShowNotes2
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _chkShowNotes2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_chkShowNotes2 != null)
				{
					_chkShowNotes2.CheckedChanged -= chkUpdates_CheckedChanged;
				}
				_chkShowNotes2 = value;
				if (_chkShowNotes2 != null)
				{
					_chkShowNotes2.CheckedChanged += chkUpdates_CheckedChanged;
				}
			}
		}

		internal TextEdit txtIcraDairesi
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _txtIcraDairesi;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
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

		internal TextEdit txtEsasNo
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _txtEsasNo;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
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

		internal CheckEdit chkMernis
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _chkMernis;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_chkMernis != null)
				{
					_chkMernis.CheckedChanged -= txtSaveChanged;
				}
				_chkMernis = value;
				if (_chkMernis != null)
				{
					_chkMernis.CheckedChanged += txtSaveChanged;
				}
			}
		}

		internal CheckEdit chkSgk
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _chkSgk;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_chkSgk != null)
				{
					_chkSgk.CheckedChanged -= txtSaveChanged;
				}
				_chkSgk = value;
				if (_chkSgk != null)
				{
					_chkSgk.CheckedChanged += txtSaveChanged;
				}
			}
		}

		internal CheckEdit chkEgm
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _chkEgm;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_chkEgm != null)
				{
					_chkEgm.CheckedChanged -= txtSaveChanged;
				}
				_chkEgm = value;
				if (_chkEgm != null)
				{
					_chkEgm.CheckedChanged += txtSaveChanged;
				}
			}
		}

		internal TextEdit txtCity
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _txtCity;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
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

		internal CustomButton btnSms5
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _btnSms5;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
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

		internal CustomButton btnSms4
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _btnSms4;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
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

		internal CustomButton btnSms3
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _btnSms3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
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

		internal CustomButton btnSms2
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _btnSms2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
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

		internal CustomButton btnSms1
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _btnSms1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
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

		internal MemoEdit txtNotes
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _txtNotes;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_txtNotes != null)
				{
					_txtNotes.TextChanged -= txtNoteChanged;
				}
				_txtNotes = value;
				if (_txtNotes != null)
				{
					_txtNotes.TextChanged += txtNoteChanged;
				}
			}
		}

		internal CheckEdit chkSafahat
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return _chkSafahat;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_chkSafahat != null)
				{
					_chkSafahat.CheckedChanged -= txtSaveChanged;
				}
				_chkSafahat = value;
				if (_chkSafahat != null)
				{
					_chkSafahat.CheckedChanged += txtSaveChanged;
				}
			}
		}
	}
}
