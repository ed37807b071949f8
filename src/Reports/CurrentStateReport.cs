/*
 * Lays out the current-state report from a detail band for plate, entry time, state and amount,
 * two 20-unit margins, and parameters for date, total and the entry, exit and locked counts.
 */
using DevExpress.XtraReports.UI;

namespace SmartPark.Reports
{
    /// <summary>
    /// The open shift as it stands: totals and a row per parking lot, set by
    /// ReportsHelper.PrintCurrentStateReport.
    /// </summary>
    public class CurrentStateReport : XtraReport
    {
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;

        public CurrentStateReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With four 70-unit labels the row spans 280 units.
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = ReportLayout.Detail("PlateNumber", "ImportTime", "State", "TotalAmount");
            this.TopMargin = new TopMarginBand { Name = "TopMargin", Dpi = 100F, HeightF = 20F };
            this.BottomMargin = new BottomMarginBand { Name = "BottomMargin", Dpi = 100F, HeightF = 20F };
            this.Bands.AddRange(new Band[] { this.Detail, this.TopMargin, this.BottomMargin });
            this.Parameters.AddRange(new[] {
                ReportLayout.Parameter("Date", "Ημερομηνία", typeof(string)),
                ReportLayout.Parameter("Amount", "Σύνολο", typeof(string)),
                ReportLayout.Parameter("TotalImport", "Είσοδοι", typeof(int)),
                ReportLayout.Parameter("TotalExport", "Έξοδοι", typeof(int)),
                ReportLayout.Parameter("TotalLocked", "Κλειδωμένα", typeof(int))});
            this.Version = "16.1";
        }
    }
}
