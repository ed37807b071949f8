/*
 * Two cash register kinds with explicit values 0 and 1.
 */
namespace SmartPark.Models
{
    public enum CashRegisterType
    {
        Sarema = 0,
        Rbs = 1
    }
}
