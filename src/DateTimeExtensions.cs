using System;

/// <summary>
/// Time stamps as the server counts them: UTC milliseconds since 1970-01-01.
/// </summary>
public static class DateTimeExtensions
{
    static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    public static long MillisecondsSinceEpoch(this DateTime time)
    {
        return (long)(time.ToUniversalTime() - Epoch).TotalMilliseconds;
    }
}
