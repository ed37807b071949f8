/*
 * Lays out the client report from a ReportLayout detail band for plate, entry time and amount, two
 * 20-unit margins, and three string parameters for the client's name, plate and telephone.
 */
using DevExpress.XtraReports.UI;

namespace SmartPark.Reports
{
    /// <summary>
    /// One client's details and a row per given parking lot, set by ReportsHelper.PrintClientReport.
    /// </summary>
    public class ClientReport : XtraReport
    {
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;

        public ClientReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each detail label is 70 units wide, so the three fields span 210.
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = ReportLayout.Detail("PlateNumber", "ImportTime", "TotalAmount");
            this.TopMargin = new TopMarginBand { Name = "TopMargin", Dpi = 100F, HeightF = 20F };
            this.BottomMargin = new BottomMarginBand { Name = "BottomMargin", Dpi = 100F, HeightF = 20F };
            this.Bands.AddRange(new Band[] { this.Detail, this.TopMargin, this.BottomMargin });
            this.Parameters.AddRange(new[] {
                ReportLayout.Parameter("ClientName", "Πελάτης", typeof(string)),
                ReportLayout.Parameter("ClientLicensePlate", "Πινακίδα", typeof(string)),
                ReportLayout.Parameter("ClientTelephone", "Τηλέφωνο", typeof(string))});
            this.Version = "16.1";
        }
    }
}
