/*
 * Three parking lot states with explicit values 0, 1 and 2.
 */
namespace SmartPark.Models
{
    public enum ParkingLotState
    {
        Opened = 0,
        Closed = 1,
        Locked = 2
    }
}
