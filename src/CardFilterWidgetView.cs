using UnityEngine;
using TMPro;
using DORTATIA.Config;

/// <summary>
/// One row of the card filter modal: a filter row (the filter type's label and the pick shown for
/// it), the sort item, or an entry of the table of choices. The button's callback is set by the
/// modal.
/// </summary>
public class CardFilterWidgetView : MonoBehaviour
{
	private static readonly LocalizedString ALL = LocalizedString.Create("CARD_FILTER_ALL", "All");
	private static readonly LocalizedString AFFINITY = LocalizedString.Create("CARD_FILTER_AFFINITY", "AFFINITY");
	private static readonly LocalizedString HERO_TYPE = LocalizedString.Create("CARD_FILTER_HERO_TYPE", "HERO TYPE");
	private static readonly LocalizedString COUNTER_SKILL = LocalizedString.Create("CARD_FILTER_COUNTER_SKILL", "COUNTER SKILL");
	private static readonly LocalizedString DEFENDER_SKILL = LocalizedString.Create("CARD_FILTER_DEFENDER_SKILL", "DEFENDER SKILL");
	private static readonly LocalizedString EVENT_SKILL = LocalizedString.Create("CARD_FILTER_EVENT_SKILL", "EVENT SKILL");
	private static readonly LocalizedString GEAR_EFFECT = LocalizedString.Create("CARD_FILTER_GEAR_EFFECT", "EFFECT");
	private static readonly LocalizedString GEAR_SITUATION = LocalizedString.Create("CARD_FILTER_GEAR_SITUATION", "SITUATION");
	private static readonly LocalizedString GEAR_TARGET = LocalizedString.Create("CARD_FILTER_GEAR_TARGET", "TARGET");

	public DarkenButton button;
	public TextMeshProUGUI label;
	public TextMeshProUGUI text;
	public GameObject imageRoot;
	public AsyncImage image;

	/// <summary>
	/// Shows the filter type's label and the given pick (null, or the affinity None: all); an
	/// affinity pick shows its icon.
	/// </summary>
	public void SetupForFilterType(CardFilterSpec.FilterType filterType, object selected, AssetLoader assetLoader)
	{
		label.text = LabelForFilterType(filterType);
		Asset icon = null;
		if (selected == null || (selected is AffinityID && (AffinityID)selected == AffinityID.None))
		{
			text.text = ALL;
		}
		else if (selected is AffinityID)
		{
			AffinityID affinity = (AffinityID)selected;
			text.text = affinity.GetDisplay();
			icon = affinity.GetIconAsset();
		}
		else if (selected is HeroType)
		{
			text.text = ((HeroType)selected).Display;
		}
		else if (selected is GearSituation)
		{
			text.text = ((GearSituation)selected).GearSituationId;
		}
		else if (selected is GearTarget)
		{
			text.text = ((GearTarget)selected).GearTargetId;
		}
		else
		{
			text.text = selected.ToString();
		}

		imageRoot.SetActive(icon != null);
		if (icon != null)
		{
			image.Setup(icon, assetLoader, this);
		}
	}

	private static string LabelForFilterType(CardFilterSpec.FilterType filterType)
	{
		switch (filterType)
		{
			case CardFilterSpec.FilterType.Affinity: return AFFINITY;
			case CardFilterSpec.FilterType.HeroType: return HERO_TYPE;
			case CardFilterSpec.FilterType.CounterSkill: return COUNTER_SKILL;
			case CardFilterSpec.FilterType.DefenderSkill: return DEFENDER_SKILL;
			case CardFilterSpec.FilterType.EventSkill: return EVENT_SKILL;
			case CardFilterSpec.FilterType.GearEffects: return GEAR_EFFECT;
			case CardFilterSpec.FilterType.GearSituation: return GEAR_SITUATION;
			case CardFilterSpec.FilterType.GearTarget: return GEAR_TARGET;
		}
		return string.Empty;
	}
}
