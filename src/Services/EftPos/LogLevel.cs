/*
 * Four log levels, valued from Error at 0 up to Debug at 3.
 */
namespace SmartPark.Services.EftPos
{
    public enum LogLevel
    {
        Error,
        Warn,
        Info,
        Debug
    }
}
