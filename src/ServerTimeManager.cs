using System;

/// <summary>
/// The time the game's rules run on. The server stand-in runs on this machine's clock, so it is
/// the UTC clock here.
/// </summary>
public class ServerTimeManager : Singleton<ServerTimeManager>
{
    public DateTime GetUTC()
    {
        return DateTime.UtcNow;
    }
}
