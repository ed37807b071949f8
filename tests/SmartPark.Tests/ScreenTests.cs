using SmartPark.Models;
using SmartPark.Services;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using Xunit;

namespace SmartPark.Tests
{
    public class ScreenTests
    {
        static string Login(string Username, string Password, bool OpensMain)
        {
            string message = null;
            Ui.Run(() =>
            {
                var login = new frmLogin(false);
                login.Show();
                Ui.Find<TextBox>(login, "txtUsername").Text = Username;
                Ui.Find<TextBox>(login, "txtPassword").Text = Password;
                Ui.Find<Button>(login, "btnLogin").PerformClick();
                message = Ui.Find<Label>(login, "lblMessage").Text;

                var main = Application.OpenForms.OfType<frmMain>().SingleOrDefault();
                Assert.Equal(OpensMain, main != null);
                Assert.Equal(!OpensMain, login.Visible);
                main?.Close();
                Assert.True(login.IsDisposed || !OpensMain);
                if (!login.IsDisposed) login.Close();
            });
            return message;
        }

        [Fact]
        public void Login_RightCredentials_OpenTheMainWindow()
        {
            TestDb.Reset();
            Assert.Equal(string.Empty, Login("admin", "admin", true));
        }

        [Fact]
        public void Login_ToSwitchUser_OnlyClosesWithOK()
        {
            TestDb.Reset();
            Ui.Run(() =>
            {
                var login = new frmLogin(true);
                login.Show();
                Ui.Find<TextBox>(login, "txtUsername").Text = "admin";
                Ui.Find<TextBox>(login, "txtPassword").Text = "admin";
                Ui.Find<Button>(login, "btnLogin").PerformClick();

                Assert.Equal(DialogResult.OK, login.DialogResult);
                Assert.Empty(Application.OpenForms.OfType<frmMain>());
            });
        }

        [Fact]
        public void Login_RefusesEmptyWrongAndInactive()
        {
            TestDb.Reset();
            new DbService(Settings.ConnectionString).SaveUser(new User { Username = "nikos", Password = "pw", State = UserState.Ανενεργός });

            Assert.Equal("Συμπληρώστε το όνομα χρήστη.", Login(" ", "admin", false));
            Assert.Equal("Λάθος όνομα χρήστη ή κωδικός.", Login("admin", "wrong", false));
            Assert.Equal("Ο χρήστης είναι ανενεργός.", Login("nikos", "pw", false));
        }

        static DataGridView Grid(Form Form)
        {
            return Ui.Find<SuperGridControl>(Form, "usersGridControl").Controls.OfType<DataGridView>().Single();
        }

        static string[] ListedUsers(Form Form)
        {
            return Grid(Form).Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value).ToArray();
        }

        [Fact]
        public void Users_AddThenChangeByButtonAndByDoubleClick()
        {
            TestDb.Reset();
            var db = new DbService(Settings.ConnectionString);
            Ui.Run(() =>
            {
                var users = new frmUsers(db);
                users.Show();
                Assert.Equal(new[] { "admin" }, ListedUsers(users));

                // an empty username is refused, then the new user is saved
                Ui.WhenShown<frmUser>(frm =>
                {
                    Ui.Find<Button>(frm, "btnSave").PerformClick();
                    Assert.Equal("Συμπληρώστε το όνομα χρήστη.", Ui.Find<Label>(frm, "lblMessage").Text);
                    Ui.Find<TextBox>(frm, "txtUsername").Text = "eleni";
                    Ui.Find<ComboBox>(frm, "cmbType").SelectedItem = UserType.Empoloyee;
                    Ui.Find<Button>(frm, "btnSave").PerformClick();
                });
                Ui.Find<Button>(users, "btnNewUser").PerformClick();
                Assert.Equal(new[] { "admin", "eleni" }, ListedUsers(users));

                Grid(users).CurrentCell = Grid(users).Rows[1].Cells[1];
                Ui.WhenShown<frmUser>(frm =>
                {
                    Assert.Equal("eleni", Ui.Find<TextBox>(frm, "txtUsername").Text);
                    Ui.Find<TextBox>(frm, "txtUsername").Text = "eleni2";
                    Ui.Find<Button>(frm, "btnSave").PerformClick();
                });
                Ui.Find<Button>(users, "btnChangeUser").PerformClick();
                Assert.Equal(new[] { "admin", "eleni2" }, ListedUsers(users));

                // a double click on the row
                Grid(users).CurrentCell = Grid(users).Rows[1].Cells[1];
                Ui.WhenShown<frmUser>(frm =>
                {
                    Ui.Find<ComboBox>(frm, "cmbState").SelectedItem = UserState.Ανενεργός;
                    Ui.Find<Button>(frm, "btnSave").PerformClick();
                });
                typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(Grid(users), new object[] { new DataGridViewCellEventArgs(1, 1) });
                users.Close();
            });

            var eleni = Assert.Single(db.Users, a => a.Username == "eleni2");
            Assert.Equal(UserType.Empoloyee, eleni.Type);
            Assert.Equal(UserState.Ανενεργός, eleni.State);
        }
    }
}
