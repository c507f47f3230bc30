using System;

/// <summary>
/// Time stamps as the server counts them: UTC milliseconds since 1970-01-01.
/// </summary>
public static class DateTimeExtensions
{
    public static long MillisecondsSinceEpoch(this DateTime time)
    {
        return (long)(time.ToUniversalTime() - Util.EPOCH_START).TotalMilliseconds;
    }
}
