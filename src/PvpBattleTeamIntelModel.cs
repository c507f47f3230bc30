/*
 * Holds the input for the team intel screen: the player's team for a given index, the opponent's
 * heroes, the opponent relics that apply in the defender's situations, a scroll helper and a
 * situation provider. CreateModel derives these from a PvpOpponent. CreateDebugModel fills them
 * from the first configured PvP activity with team 0 and empty opponent lists. The team index and
 * opponent gamer id form one context string, shared by the navigation bar context and the
 * analytics details.
 */
using System.Collections.Generic;
using System.Linq;

using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Profile;
using Hero = DORTATIA.Profile.Hero;
using Relic = DORTATIA.Profile.Relic;


public class PvpBattleTeamIntelModel : SceneModel
{
    public Team profileTeam;
    public List<Hero> opponentHeroes;
    /// <summary>
    /// Only relics whose gear situations apply to the opponent activity's defender situations; see
    /// CreateModel.
    /// </summary>
    public List<Relic> opponentRelics;

    public ScrollEquipUtil scrollUtil;
    public ISituationProvider situationProvider;

    private int analyticsDetailsTeamIndex;
    private string analyticsDetailsOpponentGamerId;

    public override Scene scene
    {
        get { return Scene.PvpBattleTeamIntel; }
    }

    public override BackgroundLayout BackgroundLayout
    {
        get { return global::BackgroundLayout.CircleDarkTileLayout(); }
    }

    public override ChromeLayout ChromeLayout
    {
        get { return global::ChromeLayout.NavigationBar; }
    }

    public override NavigationBarLayout NavigationBarLayout
    {
        get { return global::NavigationBarLayout.TitleOnly; }
    }

    public override string NavigationBarContext
    {
        // For example, team index 1 and gamer id "x" give "PvpBattleTeamIntelModel_1_x".
        get { return string.Format("PvpBattleTeamIntelModel_{0}", ContextString); }
    }

    public override string analyticsDetails
    {
        get { return ContextString; }
    }

    private string ContextString
    {
        // A null gamer id becomes empty, so team 2 with no id yields "2_".
        get { return string.Format("{0}_{1}", analyticsDetailsTeamIndex, analyticsDetailsOpponentGamerId ?? string.Empty); }
    }

    public static PvpBattleTeamIntelModel CreateModel(
        int teamIndex, 
        PvpOpponent opponent, 
        ScrollEquipUtil scrollUtil, 
        ISituationProvider situationProvider
    )
    {
        Team profileTeam = TeamUtil.instance.GetTeam(teamIndex);
        List<Hero> opponentHeroes = opponent.AsNonNullHeroes;
        List<Relic> opponentRelics = new List<Relic>();
        IEnumerable<string> defenderSituationIds = opponent.Activity.GetDefenderSituationIds();
        // A relic is kept only when its configured gear situation ids apply to the defender
        // situation ids; any other relic is dropped.
        foreach (Relic relic in opponent.AsProfileRelicList)
        {
            if (Situation.SkillAppliesToSituations(relic.ConfigRelic.GearSituation.SituationIds, defenderSituationIds))
            {
                opponentRelics.Add(relic);
            }
        }

        PvpBattleTeamIntelModel model = new PvpBattleTeamIntelModel
        {
            profileTeam = profileTeam,
            opponentHeroes = opponentHeroes,
            opponentRelics = opponentRelics,
            scrollUtil = scrollUtil,
            situationProvider = situationProvider,
            analyticsDetailsTeamIndex = teamIndex,
            analyticsDetailsOpponentGamerId = opponent.SocialBasicInfo.GamerId
        };

        return model;
    }

    public static PvpBattleTeamIntelModel CreateDebugModel()
    {
        var player = ProfileManager.Player;
        // Takes the first key in the dictionary's enumeration order; an empty PvpActivities
        // dictionary makes the [0] index throw.
        var pvpActivityId = ConfigManager.Data.PvpActivities.Keys.ToArray()[0];
        var activity = ConfigManager.Data.PvpActivities[pvpActivityId];
        var profileTeam = TeamUtil.instance.GetTeam(0);
        var scrollUtil = new ScrollEquipUtil(player, activity);
        // Empty opponent lists give the CounterSkills section zero rows in the debug scene.
        var opponentHeroes = new List<Hero>();
        var opponentRelics = new List<Relic>();
        var model = new PvpBattleTeamIntelModel
        {
            profileTeam = profileTeam,
            scrollUtil = scrollUtil,
            situationProvider = activity,
            opponentHeroes = opponentHeroes,
            opponentRelics = opponentRelics,
            analyticsDetailsTeamIndex = 0,
            analyticsDetailsOpponentGamerId = string.Empty
        };

        return model;
    }
}
