/*
 * Lists users in a read-only grid filled from DbService and opens the frmUser dialog to add or
 * edit one. The grid is reloaded only when the dialog returns OK, and double-clicking a row takes
 * the same path as the change button.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SmartPark.Models;
using SmartPark.Services;

namespace SmartPark
{
    public partial class frmUsers : Form
    {
        DbService _dbService;

        public frmUsers(DbService DbService)
        {
            InitializeComponent();
            _dbService = DbService;
            PopulateUsers();
        }

        private void PopulateUsers()
        {
            // Clearing the source first makes the grid drop its old rows before the new list is
            // bound; ToList materializes the users so the grid binds to a fixed list.
            usersGridControl.PrimaryGrid.DataSource = null;
            usersGridControl.PrimaryGrid.DataSource = _dbService.Users.ToList();
        }

        private Models.User GetSelectedUser()
        {
            // get the selected User : the first cell holds the ID
            Models.User user = null;
            try
            {
                // Column 0 is the hidden ID column; with no active row this throws, and the catch
                // below turns that into a null result.
                var UserId = Convert.ToInt32(usersGridControl.GetCell(usersGridControl.ActiveRow.FullIndex, 0).Value);
                // An ID of 0 is treated as no user selected.
                if (UserId == 0) return null;
                user = _dbService.Users.Where(a => a.ID == UserId).FirstOrDefault();
            }
            catch { }
            return user;
        }

        private void btnNewUser_Click(object sender, EventArgs e)
        {
            // add a new User and refresh the list
            using (frmUser frm = new frmUser(_dbService))
                if (frm.ShowDialog() == DialogResult.OK)
                    PopulateUsers();
        }

        private void btnChangeUser_Click(object sender, EventArgs e)
        {
            // edit the currently selected User
            Models.User user = GetSelectedUser();
            // With nothing selected the click does nothing and shows no message.
            if (user == null)
            {
                return;
            }

            using (frmUser frm = new frmUser(_dbService, user))
                if (frm.ShowDialog() == DialogResult.OK)
                    PopulateUsers();
        }

        private void usersGridControl_RowDoubleClick(object sender, DevComponents.DotNetBar.SuperGrid.GridRowDoubleClickEventArgs e)
        {
            // Routes the double-click through the button so editing has a single code path.
            btnChangeUser.PerformClick();
        }
    }
}
