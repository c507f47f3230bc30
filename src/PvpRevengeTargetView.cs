using System.Collections.Generic;
using TMPro;
using UnityEngine;
using DORTATIA.Profile;

/// <summary>
/// A revenge target: the opponent who beat the player, what revenge wins back (solo and guild
/// currency) and the time left before the target expires.
/// </summary>
public class PvpRevengeTargetView : MonoBehaviour
{
    public TextMeshProUGUI displayText;
    public TextMeshProUGUI soloCurrencyText;
    public TextMeshProUGUI guildCurrencyText;
    public CountdownTimerDisplay timer;

    public void Setup(PvpRevengeTarget target, AssetLoader loader, List<string> withTemplates)
    {
        displayText.text = target.Opponent.SocialBasicInfo.Display;
        soloCurrencyText.text = Util.Format("{0:+#,0}", target.SoloCurrencyAmount);
        guildCurrencyText.text = Util.Format("{0:+#,0}", target.GuildCurrencyAmount);
        timer.SetupWithTargetDateTime(target.ExpireTime.ToDateTime());
    }
}
