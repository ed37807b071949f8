/*
 * Two parking lot car kinds with implicit values 0 and 1.
 */
namespace SmartPark.Models
{
    public enum ParkingLotCarType
    {
        Κανονικό,
        Jeep
    }
}
