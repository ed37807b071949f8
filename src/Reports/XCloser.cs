/*
 * Builds the X report from an empty detail band, so the report shows only its twelve parameters;
 * the Z report subclass adds ZID at position 0.
 */
using DevExpress.XtraReports.UI;

namespace SmartPark.Reports
{
    /// <summary>
    /// The X report: the open shift's totals, set by ReportsHelper.PrintXReport.
    /// </summary>
    public class XCloser : XtraReport
    {
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;

        public XCloser()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Detail = ReportLayout.Detail();
            this.TopMargin = new TopMarginBand { Name = "TopMargin", Dpi = 100F, HeightF = 20F };
            this.BottomMargin = new BottomMarginBand { Name = "BottomMargin", Dpi = 100F, HeightF = 20F };
            this.Bands.AddRange(new Band[] { this.Detail, this.TopMargin, this.BottomMargin });
            this.Parameters.AddRange(new[] {
                ReportLayout.Parameter("Date", "Ημερομηνία", typeof(string)),
                ReportLayout.Parameter("Amount", "Σύνολο εισπράξεων", typeof(string)),
                ReportLayout.Parameter("NetAmount", "Καθαρό ποσό", typeof(string)),
                ReportLayout.Parameter("VatAmount", "ΦΠΑ", typeof(string)),
                ReportLayout.Parameter("CashAmount", "Μετρητά", typeof(string)),
                ReportLayout.Parameter("CardAmount", "Κάρτα", typeof(string)),
                ReportLayout.Parameter("TotalImport", "Είσοδοι", typeof(int)),
                ReportLayout.Parameter("TotalExport", "Έξοδοι", typeof(int)),
                ReportLayout.Parameter("TotalLocked", "Κλειδωμένα", typeof(int)),
                ReportLayout.Parameter("TotalManual", "Χειροκίνητες έξοδοι", typeof(int)),
                ReportLayout.Parameter("TotalScanned", "Έξοδοι με σαρωτή", typeof(int)),
                ReportLayout.Parameter("TotalRemaining", "Οχήματα εντός", typeof(int))});
            this.Version = "16.1";
        }
    }
}
