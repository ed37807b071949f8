/*
 * Three item kinds with implicit values 0, 1 and 2 in order.
 */
namespace SmartPark.Models
{
    public enum ItemType
    {
        Υπηρεσία,
        Εμπόρευμα,
        Προϊον
    }
}
