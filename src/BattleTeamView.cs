using System.Collections;
using DORTATIA;
using UnityEngine;

/// <summary>
/// The team's side of the battle screen; nothing of it is drawn here, so its setup with the
/// battle has nothing to do.
/// </summary>
public class BattleTeamView : MonoBehaviour
{
    public IEnumerator Setup(Battle battle)
    {
        yield break;
    }
}
