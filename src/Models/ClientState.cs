/*
 * Two client states with implicit values 0 and 1, in declaration order.
 */
namespace SmartPark.Models
{
    public enum ClientState
    {
        Ενεργός,
        Ανενεργός
    }
}
