/*
 * Echo reply carrying a status string and the returned echo text.
 */
namespace SmartPark.Services.EftPos
{
    public struct EchoResponse
    {
        public string status;
        public string echoText;
    }
}
