using System;
using System.Windows.Forms;

namespace DraleRel
{
    internal static class Program
    {
        /// <summary>
        /// Login first; the phone window comes only after a successful login.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            using (var login = new Login())
            {
                if (login.ShowDialog() != DialogResult.OK)
                    return;
            }
            Application.Run(new PhoneForm());
        }
    }
}
