using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.VisualBasic.CompilerServices;
using MySql.Data.MySqlClient;

namespace DraleRel
{
    /// <summary>
    /// The Düzenle and Sil buttons of the customer cards' grids: each acts on the grid's focused
    /// row, found by its RecId.
    /// </summary>
    internal static class CardRows
    {
        public static int FocusedRecId(GridView view)
        {
            return Conversions.ToInteger(publicitems.ChkNullToNumber(view.GetFocusedRowCellValue("RecId")));
        }

        /// <summary>
        /// Asks, then deletes the focused row of the view from the table; true when it was deleted.
        /// </summary>
        public static bool Delete(string table, GridView view)
        {
            int recId = FocusedRecId(view);
            if (recId <= 0 || MessageBox.Show("Seçili kayıt silinsin mi?", "Kayıt Sil", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return false;
            using (var connection = new MySqlConnection("server=" + Properties.Settings.Default.ServerIp + ";user=asistan;database=phonebook;port=" + Properties.Settings.Default.SqlServerPort + ";Connection Timeout=60;password=asistan_db;Character Set=latin5"))
            using (var cmd = new MySqlCommand("Delete from " + table + " Where RecId=@RecId", connection))
            {
                cmd.Parameters.AddWithValue("@RecId", recId);
                connection.Open();
                cmd.ExecuteNonQuery();
            }
            return true;
        }
    }
}
