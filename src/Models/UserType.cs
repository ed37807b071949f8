/*
 * Two user roles with implicit values 0 and 1 in order.
 */
namespace SmartPark.Models
{
    public enum UserType
    {
        Administrator,
        Empoloyee
    }
}
