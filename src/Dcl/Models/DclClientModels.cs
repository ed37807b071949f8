/*
 * XML namespace strings and numeric code enums for DCL client records; the schema location string
 * pairs the namespace with a schema file, which is the form xsi:schemaLocation takes.
 */
namespace SmartPark.Dcl.Models
{
    public static class DclNamespaces
    {
        public const string Dcrudt = "http://www.aade.gr/myDATA/dcrudt/v1.0";
        public const string Xsi = "http://www.w3.org/2001/XMLSchema-instance";

        public const string DcrudtSchemaLocation =
            "http://www.aade.gr/myDATA/dcrudt/v1.0 updateClient-v1.0.xsd";
    }

    public enum ClientServiceType
    {
        Rental = 1,
        ParkingCarWash = 2,
        Garage = 3
    }

    /// <summary>
    /// Explicit values fix each code, so reordering members does not change it.
    /// </summary>
    public enum ProvidedServiceCategory
    {
        FreeService = 4,
        Other = 5,
        PriceList = 7,
        Agreement = 8,
        OwnUse = 9
    }
}
