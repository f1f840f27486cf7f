/*
 * Log levels numbered implicitly, from Info at zero to Warning at five.
 */
namespace TORVODEX.Shared.Enums
{
    public enum LoggerLevel
    {
        Info = 0,
        Error,
        Fatal,
        Debug,
        Trace,
        Warning
    }
}
