using System;

namespace SmartPark.Models
{
    /// <summary>
    /// One parked car; ZNumber 0 means the open shift, Mod marks an amended record.
    /// </summary>
    public class ParkingLot
    {
        public int ID { get; set; }
        public string PlateNumber { get; set; }
        public DateTime ImportTime { get; set; }
        public ParkingLotState State { get; set; }
        public ParkingLotCloseType CloseType { get; set; }
        public PaymentType PaymentType { get; set; }
        public decimal TotalAmount { get; set; }
        public decimal NetAmount { get; set; }
        public decimal VatAmount { get; set; }
        public int ZNumber { get; set; }
        public bool Mod { get; set; }
    }
}
