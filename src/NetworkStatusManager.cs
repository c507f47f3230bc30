using System.Collections;
using UnityEngine;

/// <summary>
/// Decides when a request whose retries are spent may try again, and disposes finished downloads.
/// </summary>
public class NetworkStatusManager : Singleton<NetworkStatusManager>
{
    /// <summary>
    /// Real seconds a spent request waits before another round of attempts.
    /// </summary>
    public const float retryRoundDelay = 5f;

    public class RetryTicket
    {
        public bool canRetry { get; set; }
    }

    /// <summary>
    /// The ticket's canRetry turns true once another round may start.
    /// </summary>
    public RetryTicket RequestRetryTicket(int attemptCount)
    {
        var ticket = new RetryTicket();
        Debug.LogWarningFormat("Network: {0} attempts failed, retrying in {1} s", attemptCount, retryRoundDelay);
        StartCoroutine(GrantRetry(ticket));
        return ticket;
    }

    private IEnumerator GrantRetry(RetryTicket ticket)
    {
        yield return new WaitForRealtimeSeconds(retryRoundDelay);
        ticket.canRetry = true;
    }

    public void DisposeWWW(WWW www)
    {
        www.Dispose();
    }
}
