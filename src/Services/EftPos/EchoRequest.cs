/*
 * Echo request payload holding one text field, left null by default.
 */
namespace SmartPark.Services.EftPos
{
    public struct EchoRequest
    {
        public string echoText;
    }
}
