/*
 * Base URLs for two DCL environments and the names of two HTTP request headers.
 */
namespace SmartPark.Dcl
{
    public static class DclConstants
    {
        public const string ProdBaseUrl = "https://mydatapi.aade.gr/DCL";
        public const string DevBaseUrl = "https://mydataapidev.aade.gr/DCL";

        public const string HeaderUserId = "aade-user-id";
        public const string HeaderSubKey = "ocp-apim-subscription-key";
    }
}
