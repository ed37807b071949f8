/*
 * Main window: it shows the parking lots in a grid and opens user management and the X, Z,
 * current-state and period reports from its buttons. The constructor keeps the database service
 * and settings and, unless the station is remote view-only, builds a TcpServer that Load then
 * starts. The grid's list comes from a new ClientTcp call to the configured server on a remote
 * station, and from DbService.GetParkingLots(0) otherwise.
 */
using System;
using System.Windows.Forms;
using SmartPark.Heplers;
using SmartPark.Models;
using SmartPark.Reports;
using SmartPark.Services;

namespace SmartPark
{
    public partial class frmMain : Form
    {
        DbService _dbService;
        Settings _settings;
        /// <summary>
        /// Stays null on a remote view-only station, which is why Load starts it with ?.
        /// </summary>
        TcpServer _tcpServer;

        public frmMain(DbService DbService, Settings Settings, User User)
        {
            InitializeComponent();
            _dbService = DbService;
            _settings = Settings;
            lblUser.Text = User.Username;

            // a remote station only shows the main station's list and serves nobody
            if (!Settings.RemoteViewOnly)
                _tcpServer = new TcpServer(Settings.TcpPort, Application.StartupPath, DbService);
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            _tcpServer?.Start();
            PopulateParkingLots();
        }

        /// <summary>
        /// The current shift's parking lots, from the main station when RemoteViewOnly.
        /// </summary>
        private void PopulateParkingLots()
        {
            // Runs on load and again after each Z report. The grid is reset to null before the new
            // list is bound.
            parkingLotsGridControl.PrimaryGrid.DataSource = null;
            parkingLotsGridControl.PrimaryGrid.DataSource = _settings.RemoteViewOnly
                ? new ClientTcp(_settings.TcpServer, _settings.TcpPort).GetParkingLots()
                : _dbService.GetParkingLots(0);
        }

        private void btnUsers_Click(object sender, EventArgs e)
        {
            using (frmUsers frm = new frmUsers(_dbService))
                frm.ShowDialog();
        }

        private void btnXReport_Click(object sender, EventArgs e)
        {
            ReportsHelper.PrintXReport(_dbService, _settings);
        }

        private void btnZReport_Click(object sender, EventArgs e)
        {
            // CloseZ runs first, and its result is what the Z report prints. The grid is then
            // reloaded, so it shows the lots as they stand after the close.
            ReportsHelper.PrintZReport(_dbService.CloseZ(), _settings);
            PopulateParkingLots();
        }

        private void btnCurrentState_Click(object sender, EventArgs e)
        {
            ReportsHelper.PrintCurrentStateReport(_dbService, _settings);
        }

        private void btnPeriodReport_Click(object sender, EventArgs e)
        {
            new DevExpress.XtraReports.UI.ReportPrintTool(new TestReport(_dbService), false).ShowPreviewDialog();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
