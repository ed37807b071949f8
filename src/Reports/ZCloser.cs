namespace SmartPark.Reports
{
    /// <summary>
    /// The Z report: the X report's totals of a closed shift and its Z number, set by
    /// ReportsHelper.PrintZReport.
    /// </summary>
    public class ZCloser : XCloser
    {
        public ZCloser()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Parameters.Insert(0, ReportLayout.Parameter("ZID", "Αριθμός Z", typeof(int)));
        }
    }
}
