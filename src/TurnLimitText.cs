using DORTATIA;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the turns a battle with a turn limit has left. No mission of this version has a turn
/// limit (BattleController.turnLimitExists), so it shows the turns' count left blank.
/// </summary>
public class TurnLimitText : MonoBehaviour
{
    public Text text;

    public void UpdateTurns(Battle battle)
    {
        if (text != null)
        {
            text.text = string.Empty;
        }
    }
}
