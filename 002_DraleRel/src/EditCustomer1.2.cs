/*
 * Sets up the customer edit form: LoadCustomer fills the type, group, status and city lists, binds
 * the record and its notes, and sets button and column state from the flags in publicitems. Groups
 * come from a MySQL Groups table, file statuses from a comma-separated setting or a built-in list,
 * and cities from a fixed list that is matched against the customer's city text. The type
 * selection handler then switches the name fields between a person and an organisation.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MySql.Data.MySqlClient;


namespace DraleRel
{
    public partial class EditCustomer1
    {
        /// <summary>
        /// Fills ddlFileStatus2 from publicitems.FileStatusDb when it is non-empty, or otherwise
        /// from seven built-in values, using each string as both text and value. It appends to
        /// whatever items the list already holds. It also stops the next-call and promise date
        /// editors from accepting dates before the moment of loading.
        /// </summary>
        private void LoadStatus()
        {
            try
            {
                if (!string.IsNullOrEmpty(publicitems.FileStatusDb))
                {
                    // Load from publicitems FileStatusDb
                    string[] array = publicitems.FileStatusDb.Split(',');
                    // Entries are not trimmed, and duplicates are added again. For example,
                    // "A,,B," yields the items A and B, while "A, B" yields "A" and " B".
                    foreach (string s in array)
                    {
                        if (!string.IsNullOrEmpty(s))
                        {
                            ddlFileStatus2.Properties.Items.Add(new CmbItem2(s, s));
                        }
                    }
                }
                else
                {
                    // Load default status values
                    ddlFileStatus2.Properties.Items.Add(new CmbItem2("ARANACAK", "ARANACAK"));
                    ddlFileStatus2.Properties.Items.Add(new CmbItem2("ARAŞTIRMA", "ARAŞTIRMA"));
                    ddlFileStatus2.Properties.Items.Add(new CmbItem2("KONTROL", "KONTROL"));
                    ddlFileStatus2.Properties.Items.Add(new CmbItem2("NOT BIRAKILDI", "NOT BIRAKILDI"));
                    ddlFileStatus2.Properties.Items.Add(new CmbItem2("OLUMSUZ", "OLUMSUZ"));
                    ddlFileStatus2.Properties.Items.Add(new CmbItem2("ÖDEME SÖZÜ", "ÖDEME SÖZÜ"));
                    ddlFileStatus2.Properties.Items.Add(new CmbItem2("ULAŞILAMADI", "ULAŞILAMADI"));
                }
                
                // Set minimum date properties
                txtNextCallDate.Properties.MinValue = DateAndTime.Now;
                // The minimum is fixed when LoadStatus runs, not when a date is picked, so a form
                // left open keeps its load-time limit.
                txtPromiseDate.Properties.MinValue = DateAndTime.Now;
            }
            catch (Exception ex)
            {
                // Any failure here is shown as the full exception text and does not stop
                // LoadCustomer from continuing.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Builds the form in a fixed order, populating the list controls before bind and bindNotes
        /// run.
        /// </summary>
        public void LoadCustomer()
        {

            // The display text is shown to the user, while PERSON or CORPORATION is the value that
            // ddlType_SelectedIndexChanged tests.
            ddlType.Items.Add(new CmbItem2("Kişi","PERSON"));
            ddlType.Items.Add(new CmbItem2("Kurum","CORPORATION"));
            LoadGroups();
            LoadStatus();
            bind();
            bindNotes();
            // Save, add-note and add-promise start disabled whatever the record holds; nothing in
            // this method enables them.
            btnSave.Enabled = false;
            btnAddNote.Enabled = false;
            btnAddPromise.Enabled = false;
            // The comparison ignores case, width and kana type, so "true" and "TRUE" both match. A
            // null or any other string compares unequal and hides the delete columns.
            if ((string.Compare(publicitems.IsEditor, "True", CultureInfo.CurrentCulture, CompareOptions.IgnoreWidth | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreCase) == 0))
            {
                colDeletePayment.Visible = true;
                colDeleteNote.Visible = true;
                colDelete118.Visible = true;
            }
            else
            {
                colDeletePayment.Visible = false;
                colDeleteNote.Visible = false;
                colDelete118.Visible = false;
            }
            ddlGroup.Focus();
            // Runs after bind because Load118Citys reads txtCity.Text to choose the selected city.
            Load118Citys();
            // The same case-insensitive "True" test decides whether all six call buttons are
            // enabled together.
            if ((string.Compare(publicitems.IsPhoneActive, "True", CultureInfo.CurrentCulture, CompareOptions.IgnoreWidth | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreCase) == 0))
            {
                btnCall0.Enabled = true;
                btnCall1.Enabled = true;
                btnCall2.Enabled = true;
                btnCall3.Enabled = true;
                btnCall4.Enabled = true;
                btnCall5.Enabled = true;
            }
            else
            {
                btnCall0.Enabled = false;
                btnCall1.Enabled = false;
                btnCall2.Enabled = false;
                btnCall3.Enabled = false;
                btnCall4.Enabled = false;
                btnCall5.Enabled = false;
            }


        }

        /// <summary>
        /// Rebuilds ddlGroup from the phonebook database, using GroupName as the display text and
        /// GroupId as the value.
        /// </summary>
        private void LoadGroups()
        {
            try
            {
                ddlGroup.Properties.Items.Clear();
                // The server address and port come from the application settings, and the latin5
                // character set is applied to the connection.
                MySqlConnection con = new MySqlConnection("server=" + DraleRel.Properties.Settings.Default.ServerIp + ";user=asistan;database=phonebook;port=" + DraleRel.Properties.Settings.Default.SqlServerPort + ";Connection Timeout=60;password=asistan_db;Character Set=latin5");
                string sqlStr = "Select GroupId, GroupName FROM Groups";
                MySqlCommand cmd = new MySqlCommand(sqlStr, con);

                con.Open();
                MySqlDataReader reader = cmd.ExecuteReader();
                while ((reader.Read()))
                {
                    ddlGroup.Properties.Items.Add(new CmbItem2(Conversions.ToString(reader["GroupName"]), Conversions.ToString(reader["GroupId"])));
                    // This runs once per row, so after any row is read the first group is
                    // selected. An empty table leaves the list empty and the selection unchanged.
                    ddlGroup.SelectedIndex = 0;
                }
                con.Close();
            }
            catch (Exception ex)
            {
                // An exception whose message contains "Unable to connect" gets a
                // connection-failure dialog naming the configured server IP. Every other exception
                // shows its full text.
                if (ex.Message.Contains("Unable to connect"))
                {
                    MessageBox.Show("Sunucuya ile bağlantı kurulamadı. Sunucu Ip Adresi : " + DraleRel.Properties.Settings.Default.ServerIp, "Bağlantı Başarısız");
                }
                else
                {
                    MessageBox.Show(ex.ToString(), "Hata");
                }
            }
        }



        /// <summary>
        /// Appends 81 cities ordered by name, each paired with a two-digit code string; the codes
        /// do not follow the name order. It then selects the entry matching txtCity, falling back
        /// to a default.
        /// </summary>
        public void Load118Citys()
        {
            ddlSehir.Items.Add(new CmbItem2("Adana", "01"));
            ddlSehir.Items.Add(new CmbItem2("Adıyaman", "02"));
            ddlSehir.Items.Add(new CmbItem2("Afyonkarahisar", "03"));
            ddlSehir.Items.Add(new CmbItem2("Ağrı", "04"));
            ddlSehir.Items.Add(new CmbItem2("Aksaray", "68"));
            ddlSehir.Items.Add(new CmbItem2("Amasya", "05"));
            ddlSehir.Items.Add(new CmbItem2("Ankara", "06"));
            ddlSehir.Items.Add(new CmbItem2("Antalya", "07"));
            ddlSehir.Items.Add(new CmbItem2("Ardahan", "75"));
            ddlSehir.Items.Add(new CmbItem2("Artvin", "08"));
            ddlSehir.Items.Add(new CmbItem2("Aydın", "09"));
            ddlSehir.Items.Add(new CmbItem2("Balıkesir", "10"));
            ddlSehir.Items.Add(new CmbItem2("Bartın", "74"));
            ddlSehir.Items.Add(new CmbItem2("Batman", "72"));
            ddlSehir.Items.Add(new CmbItem2("Bayburt", "69"));
            ddlSehir.Items.Add(new CmbItem2("Bilecik", "11"));
            ddlSehir.Items.Add(new CmbItem2("Bingöl", "12"));
            ddlSehir.Items.Add(new CmbItem2("Bitlis", "13"));
            ddlSehir.Items.Add(new CmbItem2("Bolu", "14"));
            ddlSehir.Items.Add(new CmbItem2("Burdur", "15"));
            ddlSehir.Items.Add(new CmbItem2("Bursa", "16"));
            ddlSehir.Items.Add(new CmbItem2("Çanakkale", "17"));
            ddlSehir.Items.Add(new CmbItem2("Çankırı", "18"));
            ddlSehir.Items.Add(new CmbItem2("Çorum", "19"));
            ddlSehir.Items.Add(new CmbItem2("Denizli", "20"));
            ddlSehir.Items.Add(new CmbItem2("Diyarbakır", "21"));
            ddlSehir.Items.Add(new CmbItem2("Düzce", "81"));
            ddlSehir.Items.Add(new CmbItem2("Edirne", "22"));
            ddlSehir.Items.Add(new CmbItem2("Elazığ", "23"));
            ddlSehir.Items.Add(new CmbItem2("Erzincan", "24"));
            ddlSehir.Items.Add(new CmbItem2("Erzurum", "25"));
            ddlSehir.Items.Add(new CmbItem2("Eskişehir", "26"));
            ddlSehir.Items.Add(new CmbItem2("Gaziantep", "27"));
            ddlSehir.Items.Add(new CmbItem2("Giresun", "28"));
            ddlSehir.Items.Add(new CmbItem2("Gümüşhane", "29"));
            ddlSehir.Items.Add(new CmbItem2("Hakkari", "30"));
            ddlSehir.Items.Add(new CmbItem2("Hatay", "31"));
            ddlSehir.Items.Add(new CmbItem2("Iğdır", "76"));
            ddlSehir.Items.Add(new CmbItem2("Isparta", "32"));
            ddlSehir.Items.Add(new CmbItem2("İstanbul", "34"));
            ddlSehir.Items.Add(new CmbItem2("İzmir", "35"));
            ddlSehir.Items.Add(new CmbItem2("Kahramanmaraş", "46"));
            ddlSehir.Items.Add(new CmbItem2("Karabük", "78"));
            ddlSehir.Items.Add(new CmbItem2("Karaman", "70"));
            ddlSehir.Items.Add(new CmbItem2("Kars", "36"));
            ddlSehir.Items.Add(new CmbItem2("Kastamonu", "37"));
            ddlSehir.Items.Add(new CmbItem2("Kayseri", "38"));
            ddlSehir.Items.Add(new CmbItem2("Kırıkkale", "71"));
            ddlSehir.Items.Add(new CmbItem2("Kırklareli", "39"));
            ddlSehir.Items.Add(new CmbItem2("Kırşehir", "40"));
            ddlSehir.Items.Add(new CmbItem2("Kilis", "79"));
            ddlSehir.Items.Add(new CmbItem2("Kocaeli", "41"));
            ddlSehir.Items.Add(new CmbItem2("Konya", "42"));
            ddlSehir.Items.Add(new CmbItem2("Kütahya", "43"));
            ddlSehir.Items.Add(new CmbItem2("Malatya", "44"));
            ddlSehir.Items.Add(new CmbItem2("Manisa", "45"));
            ddlSehir.Items.Add(new CmbItem2("Mardin", "47"));
            ddlSehir.Items.Add(new CmbItem2("Mersin", "33"));
            ddlSehir.Items.Add(new CmbItem2("Muğla", "48"));
            ddlSehir.Items.Add(new CmbItem2("Muş", "49"));
            ddlSehir.Items.Add(new CmbItem2("Nevşehir", "50"));
            ddlSehir.Items.Add(new CmbItem2("Niğde", "51"));
            ddlSehir.Items.Add(new CmbItem2("Ordu", "52"));
            ddlSehir.Items.Add(new CmbItem2("Osmaniye", "80"));
            ddlSehir.Items.Add(new CmbItem2("Rize", "53"));
            ddlSehir.Items.Add(new CmbItem2("Sakarya", "54"));
            ddlSehir.Items.Add(new CmbItem2("Samsun", "55"));
            ddlSehir.Items.Add(new CmbItem2("Siirt", "56"));
            ddlSehir.Items.Add(new CmbItem2("Sinop", "57"));
            ddlSehir.Items.Add(new CmbItem2("Sivas", "58"));
            ddlSehir.Items.Add(new CmbItem2("Şanlıurfa", "63"));
            ddlSehir.Items.Add(new CmbItem2("Şırnak", "73"));
            ddlSehir.Items.Add(new CmbItem2("Tekirdağ", "59"));
            ddlSehir.Items.Add(new CmbItem2("Tokat", "60"));
            ddlSehir.Items.Add(new CmbItem2("Trabzon", "61"));
            ddlSehir.Items.Add(new CmbItem2("Tunceli", "62"));
            ddlSehir.Items.Add(new CmbItem2("Uşak", "64"));
            ddlSehir.Items.Add(new CmbItem2("Van", "65"));
            ddlSehir.Items.Add(new CmbItem2("Yalova", "77"));
            ddlSehir.Items.Add(new CmbItem2("Yozgat", "66"));
            ddlSehir.Items.Add(new CmbItem2("Zonguldak", "67"));
            // Index 39 in the list above is İstanbul, which stays selected when txtCity is blank
            // or matches nothing.
            ddlSehir.SelectedIndex = 39;
            try
            {

                if (!string.IsNullOrEmpty((txtCity.Text.Trim())))
                {
                    try
                    {
                        foreach (CmbItem2 item in ddlSehir.Items)
                        {
                            // Both sides are trimmed and lowercased before a case-insensitive
                            // compare against the item's string form. For example, " ankara "
                            // becomes "ankara" and selects the item whose string form is Ankara,
                            // after which the loop stops at the first match.
                            if ((string.Compare(item.ToString().Trim().ToLower(), txtCity.Text.Trim().ToLower(), CultureInfo.CurrentCulture, CompareOptions.IgnoreWidth | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreCase) == 0))
                            {
                                ddlSehir.SelectedItem = item;
                                break;
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }


        }
        /// <summary>
        /// Reads the value of the selected CmbItem2 rather than its display text. PERSON, in any
        /// case, shows the surname label and box and sets the person name label. Any other value
        /// hides the surname fields and switches the label to an organisation name.
        /// </summary>
        private void ddlType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((string.Compare(((CmbItem2)ddlType.SelectedItem).Value(), "PERSON", CultureInfo.CurrentCulture, CompareOptions.IgnoreWidth | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreCase) == 0))
            {
                lblSurname.Visible = true;
                txtSurname.Visible = true;    
                lblName.Text = "Adı :";
            }
            else
            {
                lblSurname.Visible = false;
                txtSurname.Visible = false;
                lblName.Text = "Kurum Adı :";
            }
        }
    }
}
