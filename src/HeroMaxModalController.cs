using System.Collections;
using TMPro;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Protocol;

/// <summary>
/// The hero capacity modal: the player's hero count against the capacity, and while upgrades
/// remain (the profile's HeroMaxUpgrade amount) the next one's extra slots and price. Upgrades are
/// bought in config order, so the next is HeroMaxUpgrades[count - remaining].
/// </summary>
public class HeroMaxModalController : ModalController<HeroMaxModel>
{
	public static string controllerName = "HeroMaxModalController";

	private static readonly LocalizedString INCREASE_TITLE = LocalizedString.Create("HERO_MAX_INCREASE_TITLE", "HERO CAPACITY");
	private static readonly LocalizedString OVER_TITLE = LocalizedString.Create("HERO_MAX_OVER_TITLE", "TOO MANY HEROES");
	private static readonly LocalizedString CAPACITY_FORMAT = LocalizedString.Create("HERO_MAX_CAPACITY_FORMAT", "Heroes: {0}/{1}");
	private static readonly LocalizedString UPGRADE_FORMAT = LocalizedString.Create("HERO_MAX_UPGRADE_FORMAT", "+{0} slots for {1:N0} {2}");
	private static readonly LocalizedString NO_UPGRADES = LocalizedString.Create("HERO_MAX_NO_UPGRADES", "No more upgrades available.");

	public TextMeshProUGUI titleText;
	public TextMeshProUGUI capacityText;
	public TextMeshProUGUI upgradeText;
	public DarkenButton buyButton;
	public DarkenButton closeButton;

	public override string GetName()
	{
		return controllerName;
	}

	public override SceneModel DebugSceneModel()
	{
		return new HeroMaxModel { reason = HeroMaxModel.Reason.IncreaseCapacity };
	}

	public override IEnumerator SetupLayout()
	{
		titleText.text = model.reason == HeroMaxModel.Reason.OverCapacity ? OVER_TITLE : INCREASE_TITLE;
		closeButton.Setup(delegate { Singleton<ModalManager>.instance.PopModal(); });
		Refresh();
		yield break;
	}

	/// <summary>
	/// The next upgrade, or null when none remain.
	/// </summary>
	public static HeroMaxUpgrade NextUpgrade()
	{
		var upgrades = ConfigManager.Data.HeroMaxUpgrades;
		int remaining = (int)ProfileManager.Player.HeroMaxUpgrade.Amount;
		int index = upgrades.Count - remaining;
		return remaining > 0 && index >= 0 ? upgrades[index] : null;
	}

	private void Refresh()
	{
		var player = ProfileManager.Player;
		capacityText.text = Util.Format(CAPACITY_FORMAT, player.Heroes.Count, player.Stats.MaxHeroes);

		var upgrade = NextUpgrade();
		buyButton.gameObject.SetActive(upgrade != null);
		if (upgrade == null)
		{
			upgradeText.text = NO_UPGRADES;
			return;
		}
		var currency = ConfigManager.Data.Currencies[upgrade.CurrencyId];
		upgradeText.text = Util.Format(UPGRADE_FORMAT, upgrade.Amount, upgrade.CurrencyCost, currency.Display);
		buyButton.Disabled = player.Currencies[upgrade.CurrencyId].Amount < upgrade.CurrencyCost;
		buyButton.Setup(OnBuyPressed);
	}

	private void OnBuyPressed(object param)
	{
		StartCoroutine(BuyCR());
	}

	/// <summary>
	/// The new capacity arrives as a profile update; the modal then shows it.
	/// </summary>
	private IEnumerator BuyCR()
	{
		buyButton.Disabled = true;
		var response = Singleton<ThriftServer>.instance.QueueRequest<UpgradeHeroMaxResponse>(new ThriftServer.Request {
			url = ProtocolConstants.UpgradeHeroMaxUrl,
			payload = new UpgradeHeroMaxRequest()
		});
		while (!response.done)
		{
			yield return null;
		}
		Refresh();
	}
}
