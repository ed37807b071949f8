/*
 * Holds one sale's ID, date and total, net and VAT amounts for display.
 */
using System;

namespace SmartPark.Views
{
    public class DetailSalesView
    {
        public int ID { get; set; }
        public DateTime Date { get; set; }
        public decimal TotalAmount { get; set; }
        public decimal NetAmount { get; set; }
        public decimal VatAmount { get; set; }

    }
}
