/*
 * Dialog that edits one User, either a new one or a given one. The constructor fills the fields
 * and lists every UserType and UserState value. Save writes the fields back into that same User
 * object, passes it to DbService.SaveUser and closes with DialogResult.OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SmartPark.Models;
using SmartPark.Services;

namespace SmartPark
{
    public partial class frmUser : Form
    {
        DbService _dbService;
        User _user;

        /// <summary>
        /// A new user.
        /// </summary>
        public frmUser(DbService DbService) : this(DbService, new User())
        {
        }

        /// <summary>
        /// Changes the given user.
        /// </summary>
        public frmUser(DbService DbService, User User)
        {
            InitializeComponent();
            _dbService = DbService;
            _user = User;

            // The items are the boxed enum values themselves, so setting SelectedItem to User.Type
            // finds a match, and the casts in btnSave_Click unbox them again.
            cmbType.Items.AddRange(Enum.GetValues(typeof(UserType)).Cast<object>().ToArray());
            cmbState.Items.AddRange(Enum.GetValues(typeof(UserState)).Cast<object>().ToArray());
            txtUsername.Text = User.Username;
            txtPassword.Text = User.Password;
            cmbType.SelectedItem = User.Type;
            cmbState.SelectedItem = User.State;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only name only shows the message; nothing is saved and the
            // dialog stays open.
            if (string.IsNullOrWhiteSpace(txtUsername.Text))
            {
                lblMessage.Text = "Συμπληρώστε το όνομα χρήστη.";
                return;
            }

            // Only the name is trimmed; the password is stored exactly as typed.
            _user.Username = txtUsername.Text.Trim();
            _user.Password = txtPassword.Text;
            _user.Type = (UserType)cmbType.SelectedItem;
            _user.State = (UserState)cmbState.SelectedItem;
            _dbService.SaveUser(_user);
            DialogResult = DialogResult.OK;
        }
    }
}
