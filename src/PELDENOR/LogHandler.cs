namespace PELDENOR
{
    /// <summary>
    /// Sends the log to the device's native log when Constants.nsLoggingEnabled is on. It is off
    /// in this build, so the engine's own log is used.
    /// </summary>
    public class LogHandler : Singleton<LogHandler>
    {
    }
}
