using DORTATIA.Config;
using DORTATIA.Protocol.RB;
using TMPro;
using UnityEngine;

/// <summary>
/// One row of a raid boss's most damage section: the player (heroView) and the damage dealt.
/// </summary>
public class RaidBossParticipantView : MonoBehaviour
{
	public static LocalizedString RAID_BOSS_MOST_DAMAGE_SECTION_HEADER_TEXT = LocalizedString.Create("RAID_BOSS_MOST_DAMAGE_SECTION_HEADER_TEXT", "Most Damage");

	public SocialBasicInfoView heroView;
	public TextMeshProUGUI damageText;

	/// <summary>The row shows text only; heroView loads what its templates need when set up.</summary>
	public void AssetsForModel(RBParticipant participant, AssetLoader loader)
	{
	}

	public void Setup(RBParticipant participant, AssetLoader loader)
	{
		if (damageText != null)
		{
			damageText.text = participant != null ? participant.Damage.ToString("N0") : string.Empty;
		}
	}

	/// <summary>Every row is the size of the view as laid out.</summary>
	public Rect SizeForView(object model)
	{
		return GetComponent<RectTransform>().rect;
	}
}
