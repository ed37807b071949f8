/*
 * Plain data for one client: name, licence plate and telephone.
 */
namespace SmartPark.Models
{
    public class Client
    {
        public string Name { get; set; }
        public string LicensePlate { get; set; }
        public string Telephone { get; set; }
    }
}
