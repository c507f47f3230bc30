/*
 * Carries the state the revenge log scene opens with: the activity id, its config entry, the log
 * entries and the saved scroll position, plus fixed scene, chrome and navigation choices.
 */
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Profile;
using System.Collections.Generic;

public class PvpRevengeLogSceneModel : SceneModel
{
	public string pvpActivityId;
	public PvpActivity activity;
	public List<PvpRevengeLog> messages;
	
	public float verticalNormalizedPosition;
	public PvpRevengeLogSceneModel (string id)
	{
		pvpActivityId = id;
		// The id must exist in PvpActivities, because the activity is looked up here.
		this.activity = ConfigManager.Data.PvpActivities[pvpActivityId];
	}
	
	public override Scene scene
	{
		get { 
			return Scene.PvpRevengeLogs;
		}
	}
	
	public override BackgroundLayout BackgroundLayout
	{
		get {
			return global::BackgroundLayout.CircleDarkTileLayout();
		}
	}
	
	public override ChromeLayout ChromeLayout
	{
		get {
			return ChromeLayout.MenuMunchGold;
		}
	}
	
	public override NavigationBarLayout NavigationBarLayout
	{
		get { 
			return global::NavigationBarLayout.TitleAndCurrencies;
		}
	}	
	
	public override string NavigationBarContext
	{
	    get { return string.Format("PVP_REVENGE_{0}", pvpActivityId); }
	}
	
	public override string analyticsDetails
	{
		get { return pvpActivityId ?? string.Empty; }
	}
	
	public void ReloadYourRevengeLogInfo()
	{
		// Outside a guild, messages keeps its previous value, which may be null.
		Player profile = ProfileManager.Player;
		if (profile.InGuild)
		{
			messages = profile.PvpRevengeInfos[pvpActivityId].RevengeLogs;
		}
	}
}
