/*
 * Holds inspector references for a guild application modal (a hero card anchor, view, reject and
 * accept buttons, and a text field) and a static localized title.
 */
using UnityEngine;
using TMPro;

using DORTATIA;
using DORTATIA.Config;

public class GuildDetailsApplicantModal : MonoBehaviour, IStaticLocalizer
{
	public static LocalizedString GUILD_DETAILS_APPLICATION_TITLE = LocalizedString.Create("GUILD_DETAILS_APPLICATION_TITLE", "Guild Application");

	[SerializeField]
	public RectTransform heroCardAnchor;

	[SerializeField]
	public DarkenButton viewButton;

	[SerializeField]
	public DarkenButton rejectButton;

	[SerializeField]
	public DarkenButton acceptButton;

	[SerializeField]
	public TextMeshProUGUI customText;
}
