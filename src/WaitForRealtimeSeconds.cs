using UnityEngine;

/// <summary>
/// Waits the given number of real seconds, whatever the time scale.
/// </summary>
public class WaitForRealtimeSeconds : CustomYieldInstruction
{
    private float waitUntil;

    public WaitForRealtimeSeconds(float seconds)
    {
        waitUntil = Time.realtimeSinceStartup + seconds;
    }

    public override bool keepWaiting
    {
        get { return Time.realtimeSinceStartup < waitUntil; }
    }
}
