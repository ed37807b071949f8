/*
 * Two ways a parking lot entry is closed, valued 0 and 1.
 */
namespace SmartPark.Models
{
    public enum ParkingLotCloseType
    {
        Scanner,
        Manual
    }
}
