/*
 * Holds the values for one receipt. RbsCapDriverBuilder.Build writes them into its three text
 * lines. Quantity is an int but is printed with three decimals, so 2 becomes "2.000". PaymentType
 * picks the 0 or 1 code on the payment line.
 */
using SmartPark.Models;
using System;

namespace SmartPark.Heplers
{
    public class ReceiptHelper
    {
        public int DepartmentID { get; set; }
        public decimal Price { get; set; }
        public int Quantity { get; set; }
        public string Description { get; set; }
        public decimal VatPercentange { get; set; }
        public int PaymentID { get; set; }
        /// <summary>
        /// Cash or card: the payment line's 0 for cash, 1 for bank.
        /// </summary>
        public PaymentType PaymentType { get; set; }
        public decimal PaymentAmount { get; set; }
        public DateTime ImportTime { get; set; }
        public DateTime ExportTime { get; set; }
        public string LicensePlate { get; set; }
        public ReceiptHelper()
        {
        }
    }
}
