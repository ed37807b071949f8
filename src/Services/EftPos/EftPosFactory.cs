/*
 * Picks the EftPos subclass for the terminal type and passes the settings through unchanged. Any
 * other type yields null, so callers must check.
 */
namespace SmartPark.Services.EftPos
{
    public static class EftPosFactory
    {
        public static EftPos CreateEftPos(string IpAddress, int Port, EftPosType Type, LogLevel LogLevel)
        {
            switch (Type)
            {
                case EftPosType.Cardlink:
                    return new EftPosCardlink(IpAddress, Port, Type, LogLevel);
                case EftPosType.Mellon:
                    return new EftPosMellon(IpAddress, Port, Type, LogLevel);
            }

            return null;
        }
    }
}
