/*
 * Holds the data for the PvP battle prep scene: the activity being played, the opponent, and
 * whether that opponent came from a tower or from a revenge target. The two static factories build
 * the model. The debug factories build sample heroes, opponents and targets from config, then pass
 * them through those same factories. The opponent properties have private setters, so after
 * creation only UpdateWithActivityInfo changes pvpOpponent and pvpActivityInfo. The navigation
 * context and analytics strings are derived from the opponent's gamer id and the opponent type, so
 * pvpOpponent must be set before they are read.
 */
using System.Collections.Generic;
using System.Linq;
using DORTATIA.Config;
using DORTATIA.Profile;
using Hero = DORTATIA.Profile.Hero;
using Relic = DORTATIA.Profile.Relic;
using Currency = DORTATIA.Profile.Currency;

/// <summary>
/// The scene model for the Pvp battle prep scene.
/// </summary>
public class PvpBattlePrepModel : SceneModel
{
    /// <summary>
    /// The scene type.
    /// </summary>
    public override Scene scene
    {
        get { return Scene.PvpBattlePrep; }
    }

    /// <summary>
    /// The basic layout of the background.
    /// </summary>
    public override BackgroundLayout BackgroundLayout
    {
        get { return BackgroundLayout.CircleDarkTileLayout (); }
    }

    public override ChromeLayout ChromeLayout
    {
        get{ return ChromeLayout.NavigationBar; }
    }

    public override NavigationBarLayout NavigationBarLayout
    {
        get { return NavigationBarLayout.TitleAndCurrencies; }
    }

    public override string NavigationBarContext
    {
        // Builds on ContextString, so it needs pvpOpponent to be set; for gamer id "g1" and a
        // tower opponent the result is "PvpBattlePrepModelg1_Tower_".
        get { return $"PvpBattlePrepModel{ContextString}_"; }
    }

    private string contextStringData;

    public ScrollEquipUtil scrollUtil;

    /// <summary>
    /// The analytics details.
    /// </summary>
    public override string analyticsDetails
    {
        get { return ContextString; }
    }

    private string ContextString
    {
        // Joins the gamer id and the enum name with an underscore, e.g. "g1_Revenge" for a revenge
        // opponent with gamer id "g1".
        get { return $"{pvpOpponent.SocialBasicInfo.GamerId}_{pvpOpponentType.ToString()}"; }
    }

    /// <summary>
    /// The Pvp opponent.
    /// </summary>
    public PvpOpponent pvpOpponent { get; private set; }

    /// <summary>
    /// The Pvp opponent type.
    /// </summary>
    public PvpOpponentType pvpOpponentType { get; private set; }

    /// <summary>
    /// The Pvp activity.
    /// </summary>
    public PvpActivity pvpActivity { get; private set; }

    /// <summary>
    /// The Pvp activity info (tower)
    /// </summary>
    public PvpActivityInfo pvpActivityInfo { get; private set; }

    /// <summary>
    /// The Pvp tower.
    /// </summary>
    public PvpTower pvpTower { get; private set; }

    public bool IsDebug { get; set; }

    // Assumes the player being checked is player.
    public bool PlayerHasAttackCost(Player player, bool isPowerAttack)
    {
        // The attack currency is looked up by the activity's AttackCurrencyId, so pvpActivity must
        // be set and the player's currencies must hold that id.
        Currency currency = player.Currencies [pvpActivity.AttackCurrencyId];
        // Power attacks use BoostedCurrencyCost; normal attacks use AttackCurrencyCost.
        int cost = isPowerAttack ? pvpActivity.BoostedCurrencyCost : pvpActivity.AttackCurrencyCost;
        // Uses the amount estimated for now, passing the currency's Max; the check is inclusive,
        // so with a cost of 5 an estimate of exactly 5 is enough.
        return currency.GetEstimatedAmountNow (currency.Max) >= cost;
    }

    /// <summary>
    /// The revenge target.
    /// </summary>
    public PvpRevengeTarget pvpTarget { get; private set; }

    public bool UpdateWithActivityInfo(PvpActivityInfo pvpActivityInfo)
    {
        // Replaces the opponent only when the info carries an opponent whose gamer id differs from
        // the current one; a null opponent or the same gamer id leaves the model unchanged and
        // returns false. The current pvpOpponent must already be set, since its id is read for the
        // comparison.
        bool updated = false;
        if (pvpActivityInfo.Opponent != null && !pvpActivityInfo.Opponent.SocialBasicInfo.GamerId.Equals(this.pvpOpponent.SocialBasicInfo.GamerId)) 
        {
            // The activity info and opponent are swapped together so they stay matched; pvpTower,
            // pvpActivity and pvpOpponentType keep their old values.
            this.pvpActivityInfo = pvpActivityInfo;
            this.pvpOpponent = pvpActivityInfo.Opponent;
            updated = true;
        }
        return updated;
    }

    /// <summary>
    /// Returns a model that opponent was revealed by the tower.
    /// </summary>
    /// <returns>The for tower.</returns>
    /// <param name="pvpActivityInfo">Activity info holding the revealed opponent.</param>
    public static PvpBattlePrepModel ModelForTower(PvpActivityInfo pvpActivityInfo)
    {        
        // The activity is resolved from config by the info's ActivityId, and the tower and
        // opponent come from the same info, so all three describe the same revealed opponent.
        PvpBattlePrepModel model = new PvpBattlePrepModel() { 
            pvpActivity = ConfigManager.Data.PvpActivities[pvpActivityInfo.ActivityId],
            pvpOpponent = pvpActivityInfo.Opponent,
            pvpOpponentType = PvpOpponentType.Tower,
            pvpTower = pvpActivityInfo.Tower,
            pvpActivityInfo = pvpActivityInfo};
        return model;
    }
    
    /// <summary>
    /// Returns model that opponent was revealed by a revenge attack.
    /// </summary>
    /// <returns>The for revenge.</returns>
    /// <param name="pvpRevengeTarget">Revealed opponent.</param>
    public static PvpBattlePrepModel ModelForRevenge(PvpRevengeTarget pvpRevengeTarget, string pvpActivityId)
    {
        // Revenge models carry no activity info and no tower, so pvpActivityInfo and pvpTower stay
        // null; the activity comes from config by the id passed in.
        PvpBattlePrepModel model = new PvpBattlePrepModel() {  
            pvpOpponent = pvpRevengeTarget.Opponent,
            pvpOpponentType = PvpOpponentType.Revenge,
            pvpTarget = pvpRevengeTarget,
            pvpActivity = ConfigManager.Data.PvpActivities[pvpActivityId],
            pvpActivityInfo = null};
        return model;
    }
    
    public static PvpBattlePrepModel CreateDebugModel()
    {
        // Each sample hero is created and then given Setup with config data before it joins the
        // opponent's team.
        Hero heroBastet = new Hero ("2abec5da-9a97-46d8-970c-7de295806f65", "r4_Dark_Bastet_e1", 0, 0, DateTimeUTC.Now, 0);
        heroBastet.Setup (ConfigManager.Data);
        Hero heroFairyQueen = new Hero ("815a8964-7733-4a7c-927e-7e59a4615903", "r4_Light_FairyQueen_e1", 0, 0, DateTimeUTC.Now, 0);
        heroFairyQueen.Setup (ConfigManager.Data);
        Hero heroMaiden = new Hero ("ec0e747a-f25f-458c-bd20-da68c8e713d1", "r2_Dark_Maiden_e1", 0, 0, DateTimeUTC.Now, 0);
        heroMaiden.Setup (ConfigManager.Data);
        Hero heroOniTwin = new Hero ("f34a0c08-7022-4849-8a98-236e19866cf1", "r2_Fire_OniTwin1_e1", 0, 0, DateTimeUTC.Now, 0);
        heroOniTwin.Setup (ConfigManager.Data);
        Hero heroPrincess = new Hero ("a4173cda-b90c-4366-af29-4fa5731641da", "r4_Light_Princess_e1", 0, 0, DateTimeUTC.Now, 0);
        heroPrincess.Setup (ConfigManager.Data);
        
        SocialBasicInfo socialBasicInfo = new SocialBasicInfo ("d6e128fe-9156-44e8-85af-86111ddb2797", "Deadbeef", DateTimeUTC.Now, 0, 68, 0, 0, "r3_Water_Dragon_e1", 0);
        // The opponent starts with an empty relic list; two relics with the same id are then added
        // to it.
        PvpOpponent opponent = new PvpOpponent (socialBasicInfo, new List<Hero> { heroBastet, heroFairyQueen, heroMaiden, heroOniTwin, heroPrincess}, new List<Relic>(), 1234);
        opponent.Relics.Add (Relic.TempRelic ("relic_gemarmor", 0, 0));
        opponent.Relics.Add (Relic.TempRelic ("relic_gemarmor", 0, 0));
        
        // Uses the first configured activity and the first floor of its first group's first tower,
        // so config must hold at least one of each.
        PvpActivity pvpActivity = ConfigManager.Data.PvpActivities.First ().Value;
        PvpFloor pvpFloor = pvpActivity.PvpGroups.First ().PvpTowers.First ().PvpFloors.First ();
        // The opponent is attached to the info and set up for this activity as a tower opponent
        // before ModelForTower reads it.
        PvpActivityInfo activityInfo = new PvpActivityInfo (pvpActivity.PvpActivityId, pvpFloor.PvpFloorId, 0);
        activityInfo.Opponent = opponent;
        opponent.Setup (ConfigManager.Data, pvpActivity, PvpOpponentType.Tower);

        // ModelForTower looks the activity up again by the id taken from pvpActivity, which gives
        // back the same activity.
        PvpBattlePrepModel model = PvpBattlePrepModel.ModelForTower (activityInfo);
        model.IsDebug = true;
        return model;
    }
    
    public static PvpBattlePrepModel CreateDebugTargetModel()
    {
        Hero heroBastet = new Hero ("2abec5da-9a97-46d8-970c-7de295806f65", "r4_Dark_Bastet_e1", 0, 0, DateTimeUTC.Now, 0);
        heroBastet.Setup (ConfigManager.Data);
        Hero heroFairyQueen = new Hero ("815a8964-7733-4a7c-927e-7e59a4615903", "r4_Light_FairyQueen_e1", 0, 0, DateTimeUTC.Now, 0);
        heroFairyQueen.Setup (ConfigManager.Data);
        Hero heroMaiden = new Hero ("ec0e747a-f25f-458c-bd20-da68c8e713d1", "r2_Dark_Maiden_e1", 0, 0, DateTimeUTC.Now, 0);
        heroMaiden.Setup (ConfigManager.Data);
        Hero heroOniTwin = new Hero ("f34a0c08-7022-4849-8a98-236e19866cf1", "r2_Fire_OniTwin1_e1", 0, 0, DateTimeUTC.Now, 0);
        heroOniTwin.Setup (ConfigManager.Data);
        Hero heroPrincess = new Hero ("a4173cda-b90c-4366-af29-4fa5731641da", "r4_Light_Princess_e1", 0, 0, DateTimeUTC.Now, 0);
        heroPrincess.Setup (ConfigManager.Data);
        
        SocialBasicInfo socialBasicInfo = new SocialBasicInfo ("d6e128fe-9156-44e8-85af-86111ddb2797", "Deadbeef", DateTimeUTC.Now, 0, 68, 0, 0, "r3_Water_Dragon_e1", 0);
        PvpOpponent opponent = new PvpOpponent (socialBasicInfo, new List<Hero> { heroBastet, heroFairyQueen, heroMaiden, heroOniTwin, heroPrincess}, new List<Relic>(), 1234);
        
        // The revenge time is five minutes before now in UTC, copied field by field into
        // DateTimeUTC with sub-second precision dropped.
        System.DateTime now = System.DateTime.UtcNow;
        System.DateTime fiveMInutesAgo = now.AddMinutes (-5);
        DateTimeUTC time = new DateTimeUTC ((short)fiveMInutesAgo.Year, (sbyte)fiveMInutesAgo.Month, (sbyte)fiveMInutesAgo.Day, (sbyte)fiveMInutesAgo.Hour, (sbyte)fiveMInutesAgo.Minute, (sbyte)fiveMInutesAgo.Second, 0);
        
        var pvpFloor = ConfigManager.Data.PvpFloors.First();

        // The player side of the revenge target is built from the loaded profile's basic info,
        // stats and leader hero, so a profile must be loaded.
        BasicInfo basicInfo = ProfileManager.Player.BasicInfo;
        Stats stats = ProfileManager.Player.Stats;
        Hero heroProfile = ProfileManager.Player.GetLeaderHero();
        SocialBasicInfo playerSocialBasicInfo = new SocialBasicInfo (basicInfo.GamerId, basicInfo.Display, basicInfo.LastActivity, stats.Xp, stats.Level, heroProfile.Xp, heroProfile.Level, heroProfile.ConfigHeroId, heroProfile.AwakeningLevel);
        PvpRevengeTarget revengeTarget = new PvpRevengeTarget(opponent.SocialBasicInfo.GamerId, opponent, time, 20000, 20000, pvpFloor.Key, playerSocialBasicInfo, 9999);
        // Uses the first configured activity, as the tower debug model does.
        var pvpActivity = ConfigManager.Data.PvpActivities.First().Value;
        PvpBattlePrepModel model = PvpBattlePrepModel.ModelForRevenge(revengeTarget, pvpActivity.PvpActivityId);
        model.IsDebug = true;
        return model;
    }
}
