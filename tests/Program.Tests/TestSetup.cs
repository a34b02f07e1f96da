using System;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Program.Tests
{
    /// <summary>
    /// What the DraleRel tests share: the settings pointed at this machine, the database, and the
    /// closing of the message boxes that the program shows.
    /// </summary>
    public static class TestSetup
    {
        static TestSetup()
        {
            DraleRel.Properties.Settings.Default["ServerIp"] = "127.0.0.1";
        }

        public static void Init() { }

        /// <summary>Runs the SQL on phonebook and returns its first value (an INSERT's new id with "; Select LAST_INSERT_ID()").</summary>
        public static object Scalar(string sql, params (string, object)[] args)
        {
            Init();
            using (var con = new MySqlConnection("server=127.0.0.1;user=asistan;password=asistan_db;database=phonebook;Character Set=latin5"))
            using (var cmd = new MySqlCommand(sql, con))
            {
                foreach (var (name, value) in args) cmd.Parameters.AddWithValue(name, value);
                con.Open();
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// The phone window as Main opens it after the agent's login, shown. The agent's phone is
        /// off unless phoneActive, so no line registers.
        /// </summary>
        public static DraleRel.PhoneForm OpenPhoneForm(string agent, bool phoneActive = false)
        {
            Scalar("Update CrmUsers set IsPhoneActive=@On Where UserId=@Agent", ("@On", phoneActive), ("@Agent", agent));
            var login = new DraleRel.Login();
            login.Show();
            login.txtName.Text = agent;
            login.txtPassword.Text = (string)Scalar("Select Password from CrmUsers Where UserId=@Agent", ("@Agent", agent));
            login.btnOk.PerformClick();
            var form = new DraleRel.PhoneForm();
            form.Show();
            Application.DoEvents();
            Scalar("Update CrmUsers set IsPhoneActive=1 Where UserId=@Agent", ("@Agent", agent));
            return form;
        }

        /// <summary>
        /// Runs action while every form other than the given ones is closed as soon as it shows,
        /// and returns the captions of the forms closed that way.
        /// </summary>
        public static string[] DismissingDialogs(Action action, params Form[] keep)
        {
            var closed = new System.Collections.Generic.List<string>();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !keep.Contains(f)).ToArray())
                    {
                        closed.Add(f.Text);
                        f.Close();
                    }
                };
                timer.Start();
                action();
            }
            return closed.ToArray();
        }
    }
}
