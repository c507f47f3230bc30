using System.Collections;
using DORTATIA;
using UnityEngine;

/// <summary>
/// The team's side of the battle screen, set up with the battle it shows.
/// </summary>
public class BattleTeamView : MonoBehaviour
{
    public Battle battle { get; private set; }

    public IEnumerator Setup(Battle battle)
    {
        this.battle = battle;
        yield break;
    }
}
