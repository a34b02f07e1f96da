/*
 * Saves the customer edit form to the MySQL phonebook database. It updates the existing Customers
 * row when Id is above zero and inserts a new row otherwise. For an update, each snapshot field
 * held on the form (FileNo, Phone0, Name0 and the rest) is compared with its text box, using a
 * culture-aware comparison that ignores case, kana type and width, and a SET clause is appended
 * only for fields that differ. When any of a tracked group of fields changed, a CustomerNotes row
 * listing old and new values is also written. After either path the snapshot fields are
 * overwritten with the saved values, so that refresh must stay after every comparison that needs
 * the old ones.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MySql.Data.MySqlClient;
using System;
using System.Globalization;
using System.Windows.Forms;
namespace DraleRel
{
    public partial class EditCustomer1 : Form
    {

        /// <summary>
        /// Click handler for the save button and the only entry point shown. It reads the snapshot
        /// fields held on the form alongside the current control values. Each branch builds its own
        /// MySqlConnection and opens it only around the command it runs.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // All the work runs inside this try, including connection opening, the group casts and
            // the value conversions. A failure therefore reaches the message box in the catch
            // instead of escaping the handler.
            try
            {
                // The file date is validated only when its text differs from the stored FileDate.
                // An unchanged date is let through even if it would not parse. Null on either side
                // counts as an empty string, so a null FileDate and an empty box compare equal.
                if (CultureInfo.CurrentCulture.CompareInfo.Compare(FileDate ?? "", txtFileDate.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                {
                    // ParseDate receives DBNull.Value as its second argument. Information.IsDate
                    // returns true only for a DateTime or for a string it can read as a date, so
                    // any other result, DBNull included, stops the save here.
                    if (!Information.IsDate(publicitems.ParseDate(txtFileDate.Text, DBNull.Value)))
                    {
                        // Shows an error box and falls through to return.
                        MessageBox.Show("Geçersiz Dosya Tarihi", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        // Returning here skips all database work, so the snapshot fields and the
                        // save button keep their current state.
                        return;
                    }
                }

                // A positive Id means a row already exists and is updated by RecId. Zero or a
                // negative value means a new row is inserted, and its generated id becomes Id.
                if (Id > 0)
                {
                    // The connection target comes from the ServerIp and SqlServerPort settings,
                    // with a 60-second connect timeout and the latin5 character set. Creating the
                    // object does not open it; it is opened just before each command runs.
                    var con = new MySqlConnection("server=" + Properties.Settings.Default.ServerIp + ";user=asistan;database=phonebook;port=" + Properties.Settings.Default.SqlServerPort + ";Connection Timeout=60;password=asistan_db;Character Set=latin5");
                    // Setting CreatedDate to itself changes nothing. It gives the SET list a first
                    // entry, so every conditional clause below can begin with a comma, even when
                    // only FileStatus2 ends up being written.
                    var updatecmd = "Update Customers set CreatedDate=CreatedDate";
                    // If no group is selected, SelectedItem is null and the Value call below
                    // throws, which lands in the catch block.
                    var s = (CmbItem2)ddlGroup.SelectedItem;
                    // Conversions.ToInteger accepts a numeric value or a numeric string such as
                    // "5". A value it cannot convert throws, and that also ends in the catch.
                    int ddlGroupId = Conversions.ToInteger(s.Value());
                    // The group is compared as integers, unlike the text fields below. For
                    // example, stored 3 against selected 5 adds the GroupId clause, while 3
                    // against 3 leaves it out.
                    if (GroupId != ddlGroupId)
                    {
                        updatecmd = updatecmd + ",GroupId=@GroupId ";
                    }
                    // Each check below uses the same comparison: current culture, ignoring case,
                    // kana type and width. A change from "Ankara" to "ANKARA" therefore counts as
                    // no change and is not written.
                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(FileNo ?? "", txtFileNo.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                    {
                        updatecmd = updatecmd + ",FileNo=@FileNo";
                    }
                    // FileAccount follows the same pattern: the clause is added only when the box
                    // text differs from the stored value.
                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(FileAccount ?? "", txtFileAccount.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                    {
                        updatecmd = updatecmd + ",FileAccount=@FileAccount";
                    }
                    // This is the same test as the validation at the top, so a date reaching this
                    // clause has changed and has already passed IsDate.
                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(FileDate ?? "", txtFileDate.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                    {
                        updatecmd = updatecmd + ",FileDate=@FileDate";
                    }
                    // FileType and FileStatus are stored and written as plain text taken straight
                    // from their boxes.
                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(FileType ?? "", txtFileType.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                    {
                        updatecmd = updatecmd + ",FileType=@FileType";
                    }
                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(FileStatus ?? "", txtFileStatus.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                    {
                        updatecmd = updatecmd + ",FileStatus=@FileStatus";
                    }
                    // FileStatus2 is appended with no comparison, so every update writes the
                    // drop-down's current text to the row.
                    updatecmd = updatecmd + ",FileStatus2=@FileStatus2";
                    // Phone checks compare the raw box text with the stored value.
                    // CleanPhoneString is applied only to the parameter value further down.
                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(Phone0 ?? "", txtPhone0.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                    {
                        updatecmd = updatecmd + ",Phone0=@Phone0";
                    }
                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(Phone1 ?? "", txtPhone1.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                    {
                        updatecmd = updatecmd + ",Phone1=@Phone1";
                    }
                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(Phone2 ?? "", txtPhone2.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                    {
                        updatecmd = updatecmd + ",Phone2=@Phone2";
                    }
                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(Phone3 ?? "", txtPhone3.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                    {
                        updatecmd = updatecmd + ",Phone3=@Phone3";
                    }
                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(Phone4 ?? "", txtPhone4.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                    {
                        updatecmd = updatecmd + ",Phone4=@Phone4";
                    }
                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(Phone5 ?? "", txtPhone5.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                    {
                        updatecmd = updatecmd + ",Phone5=@Phone5";
                    }
                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(Name0 ?? "", txtName0.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                    {
                        updatecmd = updatecmd + ",Name0=@Name0";
                    }

                    // The numbered names and phones form pairs (Name3 with Phone3, Name4 with
                    // Phone4, Name5 with Phone5), but each is compared and written independently.
                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(Name3 ?? "", txtName3.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                    {
                        updatecmd = updatecmd + ",Name3=@Name3";
                    }
                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(Name4 ?? "", txtName4.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                    {
                        updatecmd = updatecmd + ",Name4=@Name4";
                    }
                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(Name5 ?? "", txtName5.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                    {
                        updatecmd = updatecmd + ",Name5=@Name5";
                    }
                    // Agent here is the text from the Agent box. The note written below takes its
                    // agent columns from publicitems instead.
                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(Agent ?? "", txtAgent.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                    {
                        updatecmd = updatecmd + ",Agent=@Agent";
                    }

                    // Total is compared and written as text. This code does not parse it as a
                    // number before sending it.
                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(Total ?? "", txtTotal.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                    {
                        updatecmd = updatecmd + ",Total=@Total";
                    }

                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(Note ?? "", txtNote.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                    {
                        updatecmd = updatecmd + ",Note=@Note";
                    }
                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(City ?? "", txtCity.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                    {
                        updatecmd = updatecmd + ",City=@City";
                    }
                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(EsasNo ?? "", txtEsasNo.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                    {
                        updatecmd = updatecmd + ",EsasNo=@EsasNo";
                    }
                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(IcraDairesi ?? "", txtIcraDairesi.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                    {
                        updatecmd = updatecmd + ",IcraDairesi=@IcraDairesi";
                    }
                    // If any of the five check boxes is ticked, UyapChecked is reset to 0. Leaving
                    // them all unticked adds no clause, so the stored value stays as it is.
                    if (chkMernis.Checked || chkSgk.Checked || chkEgm.Checked || chkEgmMah.Checked || chkSafahat.Checked)
                    {
                        updatecmd = updatecmd + ",UyapChecked=0";
                    }
                    // TcNo, BirthDate, FatherName and MotherName are compared and written like the
                    // other fields, but none of them is in the condition that decides whether a
                    // change note is written.
                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(TcNo ?? "", txtTcNo.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                    {
                        updatecmd = updatecmd + ",TcNo=@TcNo";
                    }
                    // BirthDate is compared as text but written through ParseDate. Unlike
                    // FileDate, it is not checked with IsDate before saving.
                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(BirthDate ?? "", txtBirthDate.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                    {
                        updatecmd = updatecmd + ",BirthDate=@BirthDate";
                    }
                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(FatherName ?? "", txtFatherName.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                    {
                        updatecmd = updatecmd + ",FatherName=@FatherName";
                    }
                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(MotherName ?? "", txtMotherName.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                    {
                        updatecmd = updatecmd + ",MotherName=@MotherName";
                    }
                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(Barkod ?? "", txtBarkod.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                    {
                        updatecmd = updatecmd + ",Barkod=@Barkod";
                    }
                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(TebligatDurumu ?? "", txtTebligatDurumu.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                    {
                        updatecmd = updatecmd + ",TebligatDurumu=@TebligatDurumu";
                    }
                    // TebligatTarihi is likewise compared as text and written as the ParseDate
                    // result, with no IsDate check.
                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(TebligatTarihi ?? "", txtTebligatTarihi.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                    {
                        updatecmd = updatecmd + ",TebligatTarihi=@TebligatTarihi";
                    }
                    // The three EkAlan fields are compared and written as plain text.
                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(EkAlan1 ?? "", txtEkAlan1.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                    {
                        updatecmd = updatecmd + ",EkAlan1=@EkAlan1";
                    }
                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(EkAlan2 ?? "", txtEkAlan2.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                    {
                        updatecmd = updatecmd + ",EkAlan2=@EkAlan2";
                    }
                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(EkAlan3 ?? "", txtEkAlan3.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                    {
                        updatecmd = updatecmd + ",EkAlan3=@EkAlan3";
                    }

                    // The WHERE clause is appended after every SET item. Because RecId is bound to
                    // Id, only the row loaded into this form is changed.
                    updatecmd = updatecmd + " Where RecId=@RecId ";
                    // Example: if only Phone0 and Name0 changed, the text is "Update Customers set
                    // CreatedDate=CreatedDate,FileStatus2=@FileStatus2,Phone0=@Phone0,Name0=@Name0
                    // Where RecId=@RecId ".
                    var cmd = new MySqlCommand(updatecmd, con);

                    // A value is bound for every placeholder that any clause above can use.
                    // Whichever combination of clauses was appended therefore finds its
                    // parameters.
                    cmd.Parameters.AddWithValue("@GroupId", ddlGroupId);
                    cmd.Parameters.AddWithValue("@FileNo", txtFileNo.Text);
                    cmd.Parameters.AddWithValue("@EsasNo", txtEsasNo.Text);
                    cmd.Parameters.AddWithValue("@IcraDairesi", txtIcraDairesi.Text);
                    cmd.Parameters.AddWithValue("@FileAccount", txtFileAccount.Text);
                    // Date columns receive the ParseDate result for their box text, with
                    // DBNull.Value passed as the second argument.
                    cmd.Parameters.AddWithValue("@FileDate", publicitems.ParseDate(txtFileDate.Text, DBNull.Value));
                    cmd.Parameters.AddWithValue("@FileType", txtFileType.Text);
                    cmd.Parameters.AddWithValue("@FileStatus", txtFileStatus.Text);
                    // This takes ddlFileStatus2.Text, the drop-down's displayed text, not a
                    // selected-value property.
                    cmd.Parameters.AddWithValue("@FileStatus2", ddlFileStatus2.Text);
                    // Phones are written through CleanPhoneString, so the stored value can differ
                    // from what the box shows.
                    cmd.Parameters.AddWithValue("@Phone0", publicitems.CleanPhoneString(txtPhone0.Text));
                    cmd.Parameters.AddWithValue("@Phone1", publicitems.CleanPhoneString(txtPhone1.Text));
                    cmd.Parameters.AddWithValue("@Phone2", publicitems.CleanPhoneString(txtPhone2.Text));
                    cmd.Parameters.AddWithValue("@Name0", txtName0.Text);
                    cmd.Parameters.AddWithValue("@Phone3", publicitems.CleanPhoneString(txtPhone3.Text));
                    cmd.Parameters.AddWithValue("@Name3", txtName3.Text);
                    cmd.Parameters.AddWithValue("@Phone4", publicitems.CleanPhoneString(txtPhone4.Text));
                    cmd.Parameters.AddWithValue("@Name4", txtName4.Text);
                    cmd.Parameters.AddWithValue("@Phone5", publicitems.CleanPhoneString(txtPhone5.Text));
                    cmd.Parameters.AddWithValue("@Name5", txtName5.Text);
                    cmd.Parameters.AddWithValue("@Note", txtNote.Text);
                    cmd.Parameters.AddWithValue("@Agent", txtAgent.Text);
                    cmd.Parameters.AddWithValue("@Total", txtTotal.Text);
                    cmd.Parameters.AddWithValue("@City", txtCity.Text);
                    cmd.Parameters.AddWithValue("@TcNo", txtTcNo.Text);
                    cmd.Parameters.AddWithValue("@BirthDate", publicitems.ParseDate(txtBirthDate.Text, DBNull.Value));
                    cmd.Parameters.AddWithValue("@FatherName", txtFatherName.Text);
                    cmd.Parameters.AddWithValue("@MotherName", txtMotherName.Text);
                    cmd.Parameters.AddWithValue("@Barkod", txtBarkod.Text);
                    cmd.Parameters.AddWithValue("@TebligatDurumu", txtTebligatDurumu.Text);
                    cmd.Parameters.AddWithValue("@TebligatTarihi", publicitems.ParseDate(txtTebligatTarihi.Text, DBNull.Value));
                    cmd.Parameters.AddWithValue("@EkAlan1", txtEkAlan1.Text);
                    cmd.Parameters.AddWithValue("@EkAlan2", txtEkAlan2.Text);
                    cmd.Parameters.AddWithValue("@EkAlan3", txtEkAlan3.Text);
                    // RecId carries Id, the key used by the WHERE clause.
                    cmd.Parameters.AddWithValue("@RecId", Id);

                    // The connection is opened for this one statement and closed right after. It
                    // is reopened below only if a note is written.
                    con.Open();
                    // The affected-row count from ExecuteNonQuery is not read, so an Id that
                    // matches no row passes without any message.
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // This negated chain of equalities is true when at least one listed field
                    // differs from its snapshot. Fields outside the list can change without a note
                    // being written, for example GroupId, FileNo, FileDate, FileType, Total, TcNo,
                    // BirthDate, FatherName, MotherName, TebligatTarihi and FileStatus2.
                    if (!(CultureInfo.CurrentCulture.CompareInfo.Compare(Phone0 ?? "", txtPhone0.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 && CultureInfo.CurrentCulture.CompareInfo.Compare(Phone1 ?? "", txtPhone1.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 && CultureInfo.CurrentCulture.CompareInfo.Compare(Phone2 ?? "", txtPhone2.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 && CultureInfo.CurrentCulture.CompareInfo.Compare(Name0 ?? "", txtName0.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 && CultureInfo.CurrentCulture.CompareInfo.Compare(Phone3 ?? "", txtPhone3.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 && CultureInfo.CurrentCulture.CompareInfo.Compare(Name3 ?? "", txtName3.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 && CultureInfo.CurrentCulture.CompareInfo.Compare(Phone4 ?? "", txtPhone4.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 && CultureInfo.CurrentCulture.CompareInfo.Compare(Name4 ?? "", txtName4.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 && CultureInfo.CurrentCulture.CompareInfo.Compare(Phone5 ?? "", txtPhone5.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 && CultureInfo.CurrentCulture.CompareInfo.Compare(Name5 ?? "", txtName5.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 && CultureInfo.CurrentCulture.CompareInfo.Compare(FileAccount ?? "", txtFileAccount.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 && CultureInfo.CurrentCulture.CompareInfo.Compare(Agent ?? "", txtAgent.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 && CultureInfo.CurrentCulture.CompareInfo.Compare(Note ?? "", txtNote.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 && CultureInfo.CurrentCulture.CompareInfo.Compare(City ?? "", txtCity.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 && CultureInfo.CurrentCulture.CompareInfo.Compare(FileStatus ?? "", txtFileStatus.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 && CultureInfo.CurrentCulture.CompareInfo.Compare(EsasNo ?? "", txtEsasNo.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 && CultureInfo.CurrentCulture.CompareInfo.Compare(IcraDairesi ?? "", txtIcraDairesi.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 && CultureInfo.CurrentCulture.CompareInfo.Compare(Barkod ?? "", txtBarkod.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 && CultureInfo.CurrentCulture.CompareInfo.Compare(TebligatDurumu ?? "", txtTebligatDurumu.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 && CultureInfo.CurrentCulture.CompareInfo.Compare(EkAlan1 ?? "", txtEkAlan1.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 && CultureInfo.CurrentCulture.CompareInfo.Compare(EkAlan2 ?? "", txtEkAlan2.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 && CultureInfo.CurrentCulture.CompareInfo.Compare(EkAlan3 ?? "", txtEkAlan3.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0))
                    {
                        // The note starts with a heading line. Each differing field then adds
                        // "label : old -> new" followed by CRLF; an Agent change from "A12" to
                        // "B07" adds "Agent : A12 -> B07".
                        string notes = "Güncelleme :\r\n";
                        // Each block repeats the comparison from the condition, so a field adds a
                        // line only when it differs. The lines appear in the order of these
                        // blocks.
                        if (CultureInfo.CurrentCulture.CompareInfo.Compare(Agent ?? "", txtAgent.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            notes = notes + "Agent : " + Agent + " -> " + txtAgent.Text + "\r\n";
                        }
                        if (CultureInfo.CurrentCulture.CompareInfo.Compare(FileStatus ?? "", txtFileStatus.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            notes = notes + "H.Durumu : " + FileStatus + " -> " + txtFileStatus.Text + "\r\n";
                        }

                        if (CultureInfo.CurrentCulture.CompareInfo.Compare(Name0 ?? "", txtName0.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            notes = notes + "Müşteri Adı : " + Name0 + " -> " + txtName0.Text + "\r\n";
                        }
                        if (CultureInfo.CurrentCulture.CompareInfo.Compare(City ?? "", txtCity.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            notes = notes + "Şehir : " + City + " -> " + txtCity.Text + "\r\n";
                        }
                        if (CultureInfo.CurrentCulture.CompareInfo.Compare(FileAccount ?? "", txtFileAccount.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            notes = notes + "Müşteri No : " + FileAccount + " -> " + txtFileAccount.Text + "\r\n";
                        }
                        if (CultureInfo.CurrentCulture.CompareInfo.Compare(EsasNo ?? "", txtEsasNo.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            notes = notes + "Esas No : " + EsasNo + " -> " + txtEsasNo.Text + "\r\n";
                        }
                        if (CultureInfo.CurrentCulture.CompareInfo.Compare(IcraDairesi ?? "", txtIcraDairesi.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            notes = notes + "İcra Dairesi : " + IcraDairesi + " -> " + txtIcraDairesi.Text + "\r\n";
                        }

                        // The three phone lines show the raw box text on the new side, not the
                        // CleanPhoneString result that was written to the database.
                        if (CultureInfo.CurrentCulture.CompareInfo.Compare(Phone0 ?? "", txtPhone0.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            notes = notes + "Cep Telefonu : " + Phone0 + " -> " + txtPhone0.Text + "\r\n";
                        }
                        if (CultureInfo.CurrentCulture.CompareInfo.Compare(Phone1 ?? "", txtPhone1.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            notes = notes + "İş Telefonu :" + Phone1 + " -> " + txtPhone1.Text + "\r\n";
                        }
                        if (CultureInfo.CurrentCulture.CompareInfo.Compare(Phone2 ?? "", txtPhone2.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            notes = notes + "Ev Telefonu : " + Phone2 + " -> " + txtPhone2.Text + "\r\n";
                        }

                        if (CultureInfo.CurrentCulture.CompareInfo.Compare(Name3 ?? "", txtName3.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            notes = notes + "1.Yakını Adı : " + Name3 + " -> " + txtName3.Text + "\r\n";
                        }
                        if (CultureInfo.CurrentCulture.CompareInfo.Compare(Phone3 ?? "", txtPhone3.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            notes = notes + "1.Yakını Tel. : " + Phone3 + " -> " + txtPhone3.Text + "\r\n";
                        }

                        if (CultureInfo.CurrentCulture.CompareInfo.Compare(Name4 ?? "", txtName4.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            notes = notes + "2.Yakını Adı : " + Name4 + " -> " + txtName4.Text + "\r\n";
                        }
                        if (CultureInfo.CurrentCulture.CompareInfo.Compare(Phone4 ?? "", txtPhone4.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            notes = notes + "2.Yakını Tel. " + Phone4 + " -> " + txtPhone4.Text + "\r\n";
                        }

                        if (CultureInfo.CurrentCulture.CompareInfo.Compare(Name5 ?? "", txtName5.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            notes = notes + "3.Yakını Adı : " + Name5 + " -> " + txtName5.Text + "\r\n";
                        }
                        if (CultureInfo.CurrentCulture.CompareInfo.Compare(Phone5 ?? "", txtPhone5.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            notes = notes + "3.Yakını Tel. " + Phone5 + " -> " + txtPhone5.Text + "\r\n";
                        }

                        if (CultureInfo.CurrentCulture.CompareInfo.Compare(Barkod ?? "", txtBarkod.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            notes = notes + "Barkod " + Barkod + " -> " + txtBarkod.Text + "\r\n";
                        }
                        if (CultureInfo.CurrentCulture.CompareInfo.Compare(TebligatDurumu ?? "", txtTebligatDurumu.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            notes = notes + "TebligatDurumu " + TebligatDurumu + " -> " + txtTebligatDurumu.Text + "\r\n";
                        }
                        // TebligatTarihi gets a line here when it changed. Because it is not in
                        // the condition above, this line appears only when some listed field also
                        // changed.
                        if (CultureInfo.CurrentCulture.CompareInfo.Compare(TebligatTarihi ?? "", txtTebligatTarihi.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            notes = notes + "TebligatTarihi " + TebligatTarihi + " -> " + txtTebligatTarihi.Text + "\r\n";
                        }
                        if (CultureInfo.CurrentCulture.CompareInfo.Compare(EkAlan1 ?? "", txtEkAlan1.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            notes = notes + "EkAlan1 " + EkAlan1 + " -> " + txtEkAlan1.Text + "\r\n";
                        }
                        if (CultureInfo.CurrentCulture.CompareInfo.Compare(EkAlan2 ?? "", txtEkAlan2.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            notes = notes + "EkAlan2 " + EkAlan2 + " -> " + txtEkAlan2.Text + "\r\n";
                        }
                        if (CultureInfo.CurrentCulture.CompareInfo.Compare(EkAlan3 ?? "", txtEkAlan3.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            notes = notes + "EkAlan3 " + EkAlan3 + " -> " + txtEkAlan3.Text + "\r\n";
                        }
                        // For Note only the old text is recorded, not the new one.
                        if (CultureInfo.CurrentCulture.CompareInfo.Compare(Note ?? "", txtNote.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                        {
                            notes = notes + "Eski Not : " + Note + "\r\n";
                        }


                        // The note row goes to CustomerNotes with NoteType 2. Its agent name and
                        // number come from publicitems, not from the Agent box.
                        string insertcmd = "INSERT INTO CustomerNotes(CustomerId,Agent,AgentNumber,Note,NoteType) Values(@CustomerId,@Agent,@AgentNumber,@Note,@NoteType)";
                        var cmd2 = new MySqlCommand(insertcmd, con);
                        // CustomerId ties the note to this customer's Id.
                        cmd2.Parameters.AddWithValue("@CustomerId", Id);
                        cmd2.Parameters.AddWithValue("@Agent", publicitems.AgentName);
                        cmd2.Parameters.AddWithValue("@AgentNumber", publicitems.AgentNumber);
                        cmd2.Parameters.AddWithValue("@Note", notes);
                        cmd2.Parameters.AddWithValue("@NoteType", 2);
                        // The same connection object is reopened after the Close above. If this
                        // insert throws, the Customers update has already executed and remains in
                        // the database.
                        con.Open();
                        cmd2.ExecuteNonQuery();
                        con.Close();
                        // bindNotes is called only after the note row has been written.
                        bindNotes();
                    }

                    // Setting DialogResult on a form shown with ShowDialog closes it. Only the
                    // update branch does this; after an insert the form stays open.
                    DialogResult = DialogResult.OK;
                }
                else
                {

                    // The insert branch builds a connection with the same settings as the update
                    // branch.
                    var con = new MySqlConnection("server=" + Properties.Settings.Default.ServerIp + ";user=asistan;database=phonebook;port=" + Properties.Settings.Default.SqlServerPort + ";Connection Timeout=60;password=asistan_db;Character Set=latin5");
                    // The INSERT and a SELECT LAST_INSERT_ID() run as one command text. The INSERT
                    // returns no rows, so the scalar read below is the id generated for the new
                    // row. FileStatus2 and UyapChecked are not in the column list, so their values
                    // come from the table itself.
                    string insertcmd = "INSERT INTO Customers(GroupId,FileNo,EsasNo,IcraDairesi,FileAccount,FileDate,FileType,FileStatus,Phone0,Phone1,Phone2,Name0,Phone3,Name3,Phone4,Name4,Phone5,Name5,Note,Agent,Total,City,TcNo,BirthDate,FatherName,MotherName,Barkod,TebligatDurumu,TebligatTarihi,EkAlan1,EkAlan2,EkAlan3) Values(@GroupId,@FileNo,@EsasNo,@IcraDairesi,@FileAccount,@FileDate,@FileType,@FileStatus,@Phone0,@Phone1,@Phone2,@Name0,@Phone3,@Name3,@Phone4,@Name4,@Phone5,@Name5,@Note,@Agent,@Total,@City,@TcNo,@BirthDate,@FatherName,@MotherName,@Barkod,@TebligatDurumu,@TebligatTarihi,@EkAlan1,@EkAlan2,@EkAlan3); Select LAST_INSERT_ID();";
                    var cmd = new MySqlCommand(insertcmd, con);

                    // This cast uses as and ?., so a missing group sends null for GroupId instead
                    // of throwing. The cast after both branches still needs a selected item.
                    cmd.Parameters.AddWithValue("@GroupId", (ddlGroup.SelectedItem as CmbItem2)?.Value());
                    cmd.Parameters.AddWithValue("@FileNo", txtFileNo.Text);
                    cmd.Parameters.AddWithValue("@EsasNo", txtEsasNo.Text);
                    cmd.Parameters.AddWithValue("@IcraDairesi", txtIcraDairesi.Text);
                    cmd.Parameters.AddWithValue("@FileAccount", txtFileAccount.Text);
                    // Dates are bound through ParseDate exactly as in the update branch.
                    cmd.Parameters.AddWithValue("@FileDate", publicitems.ParseDate(txtFileDate.Text, DBNull.Value));
                    cmd.Parameters.AddWithValue("@FileType", txtFileType.Text);
                    cmd.Parameters.AddWithValue("@FileStatus", txtFileStatus.Text);
                    // Phones are cleaned before insert, matching the update path.
                    cmd.Parameters.AddWithValue("@Phone0", publicitems.CleanPhoneString(txtPhone0.Text));
                    cmd.Parameters.AddWithValue("@Phone1", publicitems.CleanPhoneString(txtPhone1.Text));
                    cmd.Parameters.AddWithValue("@Phone2", publicitems.CleanPhoneString(txtPhone2.Text));
                    cmd.Parameters.AddWithValue("@Name0", txtName0.Text);
                    cmd.Parameters.AddWithValue("@Phone3", publicitems.CleanPhoneString(txtPhone3.Text));
                    cmd.Parameters.AddWithValue("@Name3", txtName3.Text);
                    cmd.Parameters.AddWithValue("@Phone4", publicitems.CleanPhoneString(txtPhone4.Text));
                    cmd.Parameters.AddWithValue("@Name4", txtName4.Text);
                    cmd.Parameters.AddWithValue("@Phone5", publicitems.CleanPhoneString(txtPhone5.Text));
                    cmd.Parameters.AddWithValue("@Name5", txtName5.Text);
                    cmd.Parameters.AddWithValue("@Note", txtNote.Text);
                    cmd.Parameters.AddWithValue("@Agent", txtAgent.Text);
                    cmd.Parameters.AddWithValue("@Total", txtTotal.Text);
                    cmd.Parameters.AddWithValue("@City", txtCity.Text);
                    cmd.Parameters.AddWithValue("@TcNo", txtTcNo.Text);
                    cmd.Parameters.AddWithValue("@BirthDate", publicitems.ParseDate(txtBirthDate.Text, DBNull.Value));
                    cmd.Parameters.AddWithValue("@FatherName", txtFatherName.Text);
                    cmd.Parameters.AddWithValue("@MotherName", txtMotherName.Text);
                    cmd.Parameters.AddWithValue("@Barkod", txtBarkod.Text);
                    cmd.Parameters.AddWithValue("@TebligatDurumu", txtTebligatDurumu.Text);
                    cmd.Parameters.AddWithValue("@TebligatTarihi", publicitems.ParseDate(txtTebligatTarihi.Text, DBNull.Value));
                    cmd.Parameters.AddWithValue("@EkAlan1", txtEkAlan1.Text);
                    cmd.Parameters.AddWithValue("@EkAlan2", txtEkAlan2.Text);
                    cmd.Parameters.AddWithValue("@EkAlan3", txtEkAlan3.Text);
                    // The connection is opened only for this single command.
                    con.Open();
                    // ExecuteScalar returns the first column of the first row, which here is the
                    // new id. It passes through ChkNullToNumber and then Conversions.ToInteger; a
                    // new row id of 57 sets Id to 57, so the next click takes the update branch
                    // for that row.
                    Id = Conversions.ToInteger(publicitems.ChkNullToNumber(cmd.ExecuteScalar(), null));
                    con.Close();
                }
                // This runs after both branches. It overwrites the snapshot with what was just
                // saved, so the next save compares against these values. It must stay after the
                // note building, which needs the old values.
                var c = (CmbItem2)ddlGroup.SelectedItem;
                GroupId = Conversions.ToInteger(c.Value());
                // Text snapshots take the raw box text, matching what the comparisons above read
                // from the boxes.
                FileNo = txtFileNo.Text;
                FileType = txtFileType.Text;
                FileAccount = txtFileAccount.Text;
                // FileDate keeps the raw box text, not the parsed date, so the next date
                // comparison is again text against text.
                FileDate = txtFileDate.Text;
                FileStatus = txtFileStatus.Text;
                // Phone snapshots are stored in cleaned form, the same as the values sent to the
                // database.
                Phone0 = publicitems.CleanPhoneString(txtPhone0.Text);
                Phone1 = publicitems.CleanPhoneString(txtPhone1.Text);
                Phone2 = publicitems.CleanPhoneString(txtPhone2.Text);
                Name0 = txtName0.Text;
                Phone3 = publicitems.CleanPhoneString(txtPhone3.Text);
                Name3 = txtName3.Text;
                Phone4 = publicitems.CleanPhoneString(txtPhone4.Text);
                Name4 = txtName4.Text;
                Phone5 = publicitems.CleanPhoneString(txtPhone5.Text);
                Name5 = txtName5.Text;
                Note = txtNote.Text;
                // The Agent snapshot takes the Agent box text.
                Agent = txtAgent.Text;
                Total = txtTotal.Text;
                City = txtCity.Text;
                EsasNo = txtEsasNo.Text;
                IcraDairesi = txtIcraDairesi.Text;
                TcNo = txtTcNo.Text;
                FatherName = txtFatherName.Text;
                MotherName = txtMotherName.Text;
                BirthDate = txtBirthDate.Text;
                TebligatDurumu = txtTebligatDurumu.Text;
                TebligatTarihi = txtTebligatTarihi.Text;
                Barkod = txtBarkod.Text;
                EkAlan1 = txtEkAlan1.Text;
                EkAlan2 = txtEkAlan2.Text;
                EkAlan3 = txtEkAlan3.Text;
                // After a successful save the button is left disabled until something enables it
                // again. If an exception occurs earlier, this line is not reached and the button
                // keeps its state.
                btnSave.Enabled = false;
            }
            catch (Exception ex)
            {
                // A message containing "Unable to connect" gets a short box naming the configured
                // server IP. Any other exception shows its full ToString text, including the stack
                // trace.
                if (ex.Message.Contains("Unable to connect"))
                    MessageBox.Show("Sunucuya ile bağlantı kurulamadı. Sunucu Ip Adresi : " + Properties.Settings.Default.ServerIp, "Bağlantı Başarısız");
                else
                    MessageBox.Show(ex.ToString(), "Hata");
            }
        }
    }
}
