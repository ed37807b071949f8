using System;

namespace SmartPark.Models
{
    /// <summary>
    /// The stored totals of one closed shift; its ID is the Z number of the shift's records.
    /// </summary>
    public class ZCloser
    {
        public int ID { get; set; }
        public DateTime IssueDate { get; set; }
        public decimal TotalAmount { get; set; }
        public decimal NetAmount { get; set; }
        public decimal VatAmount { get; set; }
        public decimal CashAmount { get; set; }
        public decimal CardAmount { get; set; }
        public int TotalImports { get; set; }
        public int TotalExports { get; set; }
        public int TotalLocked { get; set; }
        public int TotalManual { get; set; }
        public int TotalScanned { get; set; }
        public int TotalRemaining { get; set; }
    }
}
