/*
 * Holds one car's register progress as a success flag plus returned id for each step, and keeps
 * the issued FIM number, FimAa, local issue time and last error text.
 */
using System;

namespace SmartPark.Models
{
    /// <summary>
    /// Progress of the four register steps for one parked car (see DclParkingFlow4Steps).
    /// </summary>
    public class ParkingDclState
    {
        /// <summary>
        /// The ids are nullable, so an id that was never returned stays null instead of 0.
        /// </summary>
        public long? DclId { get; set; }
        public bool SendOk { get; set; }
        public bool ServiceUpdateOk { get; set; }
        public long? ServiceUpdateDclId { get; set; }
        public bool ExitUpdateOk { get; set; }
        public long? ExitUpdateDclId { get; set; }
        public bool CorrelationOk { get; set; }
        public long? CorrelationDclId { get; set; }
        public string FimNumber { get; set; }
        public long FimAa { get; set; }
        public DateTime? FimIssueDateTimeLocal { get; set; }
        public string LastDclError { get; set; }
    }
}
