/*
 * Drives the Login form through its OK button and checks the dialog result, the form's visibility
 * and the static agent fields it fills.
 */
using System.Windows.Forms;
using DraleRel;
using Xunit;

namespace Program.Tests
{
    public class LoginTests
    {
        /// <summary>
        /// Agent fields are cleared first so a value left by another test can't satisfy the checks;
        /// the form is shown before typing so its controls are created.
        /// </summary>
        static Login Open(string name, string password)
        {
            TestSetup.Init();
            publicitems.AgentNumber = publicitems.AgentName = publicitems.AgentPassword = "";
            var login = new Login();
            login.Show();
            login.txtName.Text = name;
            login.txtPassword.Text = password;
            return login;
        }

        [Fact]
        public void RightPasswordClosesWithOkAndFillsTheAgent()
        {
            Login login = Open("101", "1010");
            // A matching pair sets OK, hides the form, and fills the agent number, name and the
            // SIP password "sip101".
            login.btnOk.PerformClick();
            Assert.Equal(DialogResult.OK, login.DialogResult);
            Assert.False(login.Visible);
            Assert.Equal("101", publicitems.AgentNumber);
            Assert.Equal("Ayşe Yılmaz", publicitems.AgentName);
            Assert.Equal("sip101", publicitems.AgentPassword);
        }

        [Theory]
        [InlineData("101", "wrong")]
        [InlineData("  ", "1010")]
        public void WrongPasswordOrEmptyNameKeepsTheFormOpen(string name, string password)
        {
            Login login = Open(name, password);
            // DismissingDialogs closes message boxes raised during the click and returns their
            // texts. A whitespace-only name counts as empty, and exactly one message is expected.
            string[] shown = TestSetup.DismissingDialogs(() => login.btnOk.PerformClick(), login);
            Assert.Single(shown);
            Assert.True(login.Visible);
            Assert.Equal(DialogResult.None, login.DialogResult);
            Assert.Equal("", publicitems.AgentNumber);
            login.Dispose();
        }
    }
}
