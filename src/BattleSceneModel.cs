using System;
using System.Collections.Generic;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Profile;
using DORTATIA.Protocol;
using DORTATIA.Protocol.RB;
using Thrift.Protocol;

/// <summary>
/// What the battle scene is started with: the mission, the game mode, the team and helper, the
/// scrolls taken along, and the server's start response, which the model requests when it is
/// made. The battle scene waits for responseReady, then builds the battle from the response's
/// waves (missionProvider).
/// </summary>
public partial class BattleSceneModel : SceneModel
{
    /// <summary>
    /// The start response as the battle scene reads it: the error, if the request failed, and
    /// the response as a mission provider.
    /// </summary>
    public class StartResponse
    {
        public Error error;
        public IBattleStartMissionProvider provider;
    }

    public Mission Mission;
    public MissionParentType gameMode;
    public int teamIndex;
    public SocialBasicInfo helper;
    public Scroll[] scrolls;
    /// <summary>
    /// A power attack scales the team's health by this factor (raid bosses).
    /// </summary>
    public double powerAttackDamageMultiplier = 1.0;
    public int battleStartWaveIndex;
    /// <summary>
    /// In a guild war battle: the player attacked, and the match it is fought in.
    /// </summary>
    public DORTATIA.Protocol.GuildWar.GuildWarPlayerInfo GuildWarEnemyPlayer;
    public GuildWarMatchDetails GuildWarMatchDetails;
    public string GemPackAssetPath { get; set; }

    public ThriftServer.ResponseWithErrors<StartMissionResponse> missionResponse;
    public ThriftServer.ResponseWithErrors<RBBattleStartResponse> raidBossResponse;
    public RaidBossObservable raidBossObservable;

    Func<StartResponse> pollStart;
    StartResponse _startResponse;

    /// <summary>
    /// Null until the start request is over.
    /// </summary>
    public StartResponse startResponse
    {
        get
        {
            if (_startResponse == null && pollStart != null)
            {
                _startResponse = pollStart();
            }
            return _startResponse;
        }
    }

    public bool responseReady
    {
        get { return startResponse != null; }
    }

    public IBattleStartMissionProvider missionProvider
    {
        get { return startResponse != null ? startResponse.provider : null; }
    }

    public List<MissionWave> MissionWaves
    {
        get { return missionProvider.GetMissionWaves(); }
    }

    /// <summary>
    /// Sends the start request; the start response appears once the server has answered.
    /// </summary>
    public ThriftServer.ResponseWithErrors<T> RequestStart<T>(string url, TBase payload) where T : TBase, IBattleStartMissionProvider, new()
    {
        ThriftServer.Request request = new ThriftServer.Request {
            url = url,
            payload = payload,
        };
        ThriftServer.ResponseWithErrors<T> response = Singleton<ThriftServer>.instance.QueueRequestWithErrors<T>(request);
        pollStart = () => response.done ? new StartResponse { error = response.error, provider = response.payload } : null;
        return response;
    }

    /// <summary>
    /// A start response already at hand (a battle continued or replayed).
    /// </summary>
    public void SetStartResponse(IBattleStartMissionProvider provider, Error error)
    {
        _startResponse = new StartResponse { error = error, provider = provider };
    }

    /// <summary>
    /// A raid boss battle against the observed boss; a power attack scales the team by the
    /// activity's multiplier.
    /// </summary>
    public static BattleSceneModel CreateRaidBossModel(RaidBossObservable raidBossObservable, int teamIndex, bool isPowerAttack, List<Scroll> scrolls)
    {
        // The raid boss names no environment, music or board odds: its mission takes the config's
        // first environment and music (for its boss wave too) and the board's own odds.
        DORTATIA.Config.RaidBoss raidBoss = raidBossObservable.RaidBoss.ConfigRaidBoss;
        List<double> odds = ConfigManager.Data.Board.AffinityPercentages.ConvertAll(p => (double)p);
        string music = System.Linq.Enumerable.First(ConfigManager.Data.MusicAssets.Keys);
        var model = new BattleSceneModel { gameMode = MissionParentType.RaidBoss, teamIndex = teamIndex, scrolls = scrolls.ToArray(), raidBossObservable = raidBossObservable,
            Mission = BattleMission(raidBoss.RaidBossId, raidBoss.Display, System.Linq.Enumerable.First(ConfigManager.Data.EnvironmentAssets.Keys), music, odds, odds, music) };
        if (isPowerAttack)
        {
            model.powerAttackDamageMultiplier = raidBossObservable.RaidBoss.RaidBossActivity.PowerAttackDamageMultiplier;
        }
        var payload = new RBBattleStartRequest(raidBossObservable.RaidBoss.Id, isPowerAttack) { TeamIndex = teamIndex };
        model.raidBossResponse = model.RequestStart<RBBattleStartResponse>("rb/battlestart", payload);
        return model;
    }

    public override Scene scene
    {
        get { return Scene.BattleTraversal; }
    }

    public override BackgroundLayout BackgroundLayout
    {
        get { return new BackgroundLayout(); }
    }

    public override ChromeLayout ChromeLayout
    {
        get { return global::ChromeLayout.None; }
    }

    public override NavigationBarLayout NavigationBarLayout
    {
        get { return global::NavigationBarLayout.None; }
    }
}
