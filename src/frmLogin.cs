/*
 * Checks a username and password against the stored users and, on success, either reports OK to
 * its caller or hides itself and opens the main window. A blank username, an unmatched pair or an
 * inactive user stops the attempt with a Greek message in lblMessage, which is cleared at each
 * try.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SmartPark.Models;
using SmartPark.Services;

namespace SmartPark
{
    public partial class frmLogin : Form
    {
        bool _switchUser;
        DbService _dbService;
        Settings _settings;

        /// <summary>
        /// With SwitchUser false (the start) a login opens the main window; with true the form only
        /// closes with DialogResult.OK.
        /// </summary>
        public frmLogin(bool SwitchUser)
        {
            InitializeComponent();
            _switchUser = SwitchUser;
            _settings = Settings.Load();
            // The connection string comes from the static Settings member, not from the instance
            // just loaded.
            _dbService = new DbService(Settings.ConnectionString);
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            lblMessage.Text = string.Empty;
            if (string.IsNullOrWhiteSpace(txtUsername.Text))
            {
                lblMessage.Text = "Συμπληρώστε το όνομα χρήστη.";
                return;
            }

            // All users are loaded and compared in memory with ordinal, case-sensitive equality;
            // only the username is checked for blank, so an empty password can match.
            User user = _dbService.Users.Where(a => a.Username == txtUsername.Text && a.Password == txtPassword.Text).FirstOrDefault();
            if (user == null)
            {
                lblMessage.Text = "Λάθος όνομα χρήστη ή κωδικός.";
                return;
            }
            // Only this state is refused; any other state lets the user in.
            if (user.State == UserState.Ανενεργός)
            {
                lblMessage.Text = "Ο χρήστης είναι ανενεργός.";
                return;
            }

            if (_switchUser)
            {
                DialogResult = DialogResult.OK;
                Close();
                return;
            }

            // closing the main window closes the login and so ends the program
            Hide();
            // The main window gets the same DbService and loaded settings, plus the matched user.
            frmMain frm = new frmMain(_dbService, _settings, user);
            frm.FormClosed += (s, a) => Close();
            frm.Show();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
