/*
 * Holds one continue prompt's state: the battle, its waves and reward lists, set once by
 * CreateModel, plus public outcome flags that the controller writes before popping. Through
 * IBattleContinueProvider the battle reads those flags: willDisappear as PendingComplete,
 * didContinue as PlayerWillContinue and the continue method, and requestError as DidError.
 * DidComplete is the only flag here that callers set through the interface.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Profile;
using DORTATIA.Protocol;
using DORTATIA.Protocol.POW;
using DORTATIA.Protocol.Pvp;
using DORTATIA.Protocol.Battle;

using Random = UnityEngine.Random;

public class PvpContinueModalModel : SceneModel, IBattleContinueProvider
{
    /// <summary>
    /// Chrome layout that the controller records through SetLayout when it animates the chrome,
    /// read back through ChromeLayout.
    /// </summary>
    private ChromeLayout _layout;
    public PvpActivity pvpActivity { get; private set; }
    public string battleInstanceId { get; private set; }
    public List<MissionWave> missionWaves { get; private set; }
    public int currentWaveIndex { get; private set; }
    public PvpOpponentType pvpOpponentType { get; private set; }
    public bool isPowerAttack { get; private set; }
    public List<Reward> displayRewards { get; private set; }
    public List<Reward> topRewards { get; private set; }
    public List<Reward> bottomRewards { get; private set; }
    public bool bottomRewardsChecked { get; private set; }
    public bool isMidBattleWinModal { get; private set; }

    /// <summary>
    /// willDisappear is set just before the controller pops, didContinue holds the player's choice,
    /// and requestError holds a failed request's error.
    /// </summary>
    public bool willDisappear = false;
    public bool didDisappear = false;
    public bool didContinue = false;
    public Error requestError;

    public override Scene scene { get { return Scene.PvpContinueModal; } }
    public override BackgroundLayout BackgroundLayout { get { return new BackgroundLayout(); } }
    public override NavigationBarLayout NavigationBarLayout { get { return global::NavigationBarLayout.None; } }
    public override ChromeLayout ChromeLayout { get { return _layout; } }
    public override string analyticsDetails { get { return ContextString; } }

    /// <summary>
    /// Joins the battle id and wave index, so "abc" at wave 2 gives "abc_2" for the analytics
    /// details.
    /// </summary>
    private string ContextString { get { return string.Format("{0}_{1}", battleInstanceId, currentWaveIndex); } }

    public void SetLayout(ChromeLayout layout)
    {
        _layout = layout;
    }

    public void SetIsPowerAttack(bool enable)
    {
        isPowerAttack = enable;
    }

    /// <summary>
    /// The provider must be a BattleStartResponse, because the activity is read through that cast.
    /// Revenge battles put victory rewards on top and stolen rewards below, while tower battles
    /// reverse the order and pre-check the bottom row in overkill. Any continue type other than
    /// PvpRevenge becomes a tower opponent, but only PvpTower fills the reward lists.
    /// </summary>
    public static PvpContinueModalModel CreateModel(IBattleStartMissionProvider missionProvider, int currentWaveIndex, bool isWin)
    {
        var battleStartResponse = missionProvider as BattleStartResponse;
        
        var model = new PvpContinueModalModel
        {
            pvpActivity = battleStartResponse.activity,
            battleInstanceId = missionProvider.missionInstanceId,
            missionWaves = missionProvider.GetMissionWaves(),
            currentWaveIndex = currentWaveIndex,
            pvpOpponentType = missionProvider.battleContinueType == BattleContinueType.PvpRevenge ? PvpOpponentType.Revenge : PvpOpponentType.Tower,
            displayRewards = new List<Reward>(),
            topRewards = new List<Reward>(),
            bottomRewards= new List<Reward>(),
            bottomRewardsChecked = false,
            isMidBattleWinModal = isWin,

        };

        if (missionProvider.battleContinueType == BattleContinueType.PvpRevenge)
        {
            model.topRewards.AddRange(missionProvider.VictoryRewards);
            model.bottomRewards.AddRange(missionProvider.StolenRewards);
            model.bottomRewardsChecked = false;
        }
        else if (missionProvider.battleContinueType == BattleContinueType.PvpTower)
        {
            model.topRewards.AddRange(missionProvider.StolenRewards);
            model.bottomRewards.AddRange(missionProvider.VictoryRewards);
            model.bottomRewardsChecked = BattleStartResponse.IsInOverkill(currentWaveIndex, missionProvider.GetMissionWaves().Count);
        }
        
        model.willDisappear = false;
        model.didDisappear = false;
        model.didContinue = false;
        model.isPowerAttack = false;

        return model;
    }

    public static PvpContinueModalModel CreateDebugModel()
    {
        // Uses the first configured activity, so at least one must exist or indexing throws. The
        // waves and reward lists are empty and the battle id names no battle, so the server refuses
        // its continue and defeat; the other fields keep their defaults.
        string pvpActivityId = ConfigManager.Data.PvpActivities.Keys.ToArray()[0];
        PvpActivity pvpActivity = ConfigManager.Data.PvpActivities[pvpActivityId];

        var model = new PvpContinueModalModel { pvpActivity = pvpActivity, battleInstanceId = string.Empty, missionWaves = new List<MissionWave>(), topRewards = new List<Reward>(), bottomRewards = new List<Reward>() };
        model.isPowerAttack = false;

        return model;
    }

    /// <summary>
    /// Unity's integer Random.Range excludes its upper bound, so the revenge amount is 10 to 19 and
    /// the catalyst count is 1 or 2.
    /// </summary>
    private List<Reward> CreateDebugVictoryRewards()
    {
        return new List<Reward>
        {
            new Reward(pvpActivity.SoloCurrencyId, 1357, LootItemType.Currency),
            new Reward(pvpActivity.RevengeCurrencyId, UnityEngine.Random.Range(10, 20), LootItemType.Currency),
            new Reward(ConfigManager.Data.Catalysts.RandomKey(), Random.Range(1, 3), LootItemType.Catalyst),
        };
    }

    private List<Reward> CreateDebugOverkillRewards()
    {
        return new List<Reward>
        {
            new Reward(pvpActivity.SoloCurrencyId, 2200, LootItemType.Currency),
            new Reward(pvpActivity.GuildCurrencyId, 3579, LootItemType.Currency),
        };
    }

    #region IBattleContinueProvider

    public string Name
    {
        get { return PvpContinueModalController.controllerName; }
    }

    public bool PendingComplete
    {
        get { return willDisappear; }
    }

    public bool DidComplete
    {
        get { return didDisappear; }
        set { didDisappear = value; }
    }

    public bool PlayerWillContinue
    {
        get { return didContinue; }
    }

    /// <summary>
    /// Stays 1 unless the last successful continue was a power attack, in which case the activity's
    /// boosted multiplier applies.
    /// </summary>
    public double PowerAttackMultiplier
    {
        get { return isPowerAttack ? pvpActivity.BoostedPowerMultiplier : 1; }
    }

    /// <summary>
    /// The revenge currency id for revenge battles, otherwise the attack currency id.
    /// </summary>
    public string AnalyticsContinueType
    {
        get { return pvpOpponentType == PvpOpponentType.Revenge ? pvpActivity.RevengeCurrencyId : pvpActivity.AttackCurrencyId; }
    }
    
    /// <summary>
    /// Currency when the player chose to continue, and Quit otherwise, including after a failed
    /// request.
    /// </summary>
    public InvestedContinueMethod PowContinueMethod
    {
        get
        {
            if (PlayerWillContinue)
            {
                return global::DORTATIA.Protocol.POW.InvestedContinueMethod.Currency;
            }
            else
            {
                return global::DORTATIA.Protocol.POW.InvestedContinueMethod.Quit;
            }
        }
    }
    
    public string DivestedContinueId
    {
        get { return battleInstanceId; }
    }
    
    /// <summary>
    /// True once a request error has been stored; the setter ignores any value assigned to it.
    /// </summary>
    public bool DidError {
        get { return requestError != null; }
        set {}
    }
    

    #endregion
}
