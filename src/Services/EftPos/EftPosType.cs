/*
 * Two payment terminal kinds with implicit values 0 and 1.
 */
namespace SmartPark.Services.EftPos
{
    public enum EftPosType
    {
        Cardlink,
        Mellon
    }
}
