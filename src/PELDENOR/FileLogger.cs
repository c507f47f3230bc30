namespace PELDENOR
{
    /// <summary>
    /// Copies the log to a file when Constants.fileLoggingEnabled is on. It is off in this build,
    /// so the log goes to the console only.
    /// </summary>
    public class FileLogger : Singleton<FileLogger>
    {
    }
}
