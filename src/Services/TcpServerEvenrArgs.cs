using System;

namespace SmartPark.Services
{
    /// <summary>
    /// The three values of a "parking" message (id|plate|log).
    /// </summary>
    public class TcpServerEvenrArgs : EventArgs
    {
        public TcpServerEvenrArgs(string ParkingLotId, string Plate, string LogID)
        {
            this.ParkingLotId = ParkingLotId;
            this.Plate = Plate;
            this.LogID = LogID;
        }

        public string ParkingLotId { get; }
        public string Plate { get; }
        public string LogID { get; }
    }
}
