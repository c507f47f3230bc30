using DORTATIA.Protocol.POW;

/// <summary>
/// A continue offer shown when the team dies (the PvP continue modal): the battle waits until it
/// completes, then reads whether the player continues, with what power attack, and what to record.
/// </summary>
public interface IBattleContinueProvider
{
    string Name { get; }

    bool PendingComplete { get; }

    bool DidComplete { get; set; }

    bool PlayerWillContinue { get; }

    double PowerAttackMultiplier { get; }

    string AnalyticsContinueType { get; }

    InvestedContinueMethod PowContinueMethod { get; }

    string DivestedContinueId { get; }

    bool DidError { get; set; }
}
