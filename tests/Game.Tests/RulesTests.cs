using System;
using System.Collections.Generic;
using System.Linq;
using DORTATIA.Config;
using DORTATIA.Profile;
using DORTATIA.Protocol;
using DORTATIA.Protocol.Leaderboard;
using Xunit;
using ConfigHero = DORTATIA.Config.Hero;
using ProfileHero = DORTATIA.Profile.Hero;
using ProfileCurrency = DORTATIA.Profile.Currency;

// Config and profile rules built by hand, without the engine or the server.
public class RulesTests
{
    static ExprTerm T(ExprOp op, double constant = 0)
    {
        var term = new ExprTerm(op);
        if (op == ExprOp.Constant) term.Constant = constant;
        return term;
    }

    static double Eval(params ExprTerm[] terms)
    {
        var expression = new Expression();
        expression.Terms.AddRange(terms);
        return expression.Compile(null).evaluated;
    }

    // Skill expressions are infix terms; * before +, Exp right to left, a function takes the
    // operand after it, the i-operators swap their operands.
    [Fact]
    public void ExpressionsCompileToPrecedenceOrder()
    {
        Assert.Equal(14, Eval(T(ExprOp.Constant, 2), T(ExprOp.Add), T(ExprOp.Constant, 3), T(ExprOp.Mul), T(ExprOp.Constant, 4)));
        Assert.Equal(20, Eval(T(ExprOp.Open), T(ExprOp.Constant, 2), T(ExprOp.Add), T(ExprOp.Constant, 3), T(ExprOp.Close), T(ExprOp.Mul), T(ExprOp.Constant, 4)));
        Assert.Equal(512, Eval(T(ExprOp.Constant, 2), T(ExprOp.Exp), T(ExprOp.Constant, 3), T(ExprOp.Exp), T(ExprOp.Constant, 2)));
        Assert.Equal(3, Eval(T(ExprOp.Floor), T(ExprOp.Constant, 2.7), T(ExprOp.Add), T(ExprOp.Constant, 1)));
        Assert.Equal(-7, Eval(T(ExprOp.Constant, 10), T(ExprOp.iSub), T(ExprOp.Constant, 3)));
    }

    // Stats grow linearly with level (base 100, growth 2.5, level 10 gives 125); level
    // curves clamp out-of-range levels to their ends.
    [Fact]
    public void HeroStatsGrowLinearlyAndCurvesClamp()
    {
        var hero = new ConfigHero { AttackBase = 100, AttackGrowth = 2.5 };
        Assert.Equal(125, hero.AttackAtLevel(10, 0));

        var data = new Data {
            PlayerLevelCurve = new List<PlayerLevelCurve> { new PlayerLevelCurve { Level = 1 }, new PlayerLevelCurve { Level = 2 } },
            HeroLevelCurves = new Dictionary<string, List<HeroLevelCurve>> {
                { "c", new List<HeroLevelCurve> { new HeroLevelCurve { Xp = 0 }, new HeroLevelCurve { Xp = 100 } } } },
        };
        Assert.Equal(2, data.PlayerLevelCurveAt(15).Level);
        Assert.Equal(1, data.PlayerLevelCurveAt(-3).Level);
        Assert.Equal(100, data.HeroLevelCurveAt("c", 99).Xp);
    }

    // The server stand-in's config gives every affinity its relationships: each takes double
    // damage from its weakness, Light and Dark from each other.
    [Fact]
    public void EveryAffinityTakesDoubleDamageFromItsWeakness()
    {
        var data = (Data)new GameServer.Server().Config;
        foreach (var affinity in data.Affinities.Keys)
            Assert.Equal(2, data.AffinityRelationships[affinity.Weakness()].Single(r => r.TargetAffinityId == affinity).DamageMultiplier);
    }

    // An enemy skill set up before a sub-skill it names that has no effects list in data.
    [Fact]
    public void EnemySkillNamesASubSkillWithoutEffects()
    {
        var data = (Data)new GameServer.Server().Config;
        data.EnemySkills["enemy_shell"].SkillEffects = null;
        data.EnemySkills["enemy_rage"].SkillEffects.Add(new SkillEffect(SkillEffectType.SubSkill) { Skillids = new List<string> { "enemy_shell" } });
        data.Setup();
        Assert.Contains("shield", data.EnemySkills["enemy_rage"].TypesHash);
    }

    static DateTimeUTC At(int hour, int minute)
    {
        return DateTimeUTC.FromDateTime(new DateTime(2026, 1, 1, hour, minute, 0, DateTimeKind.Utc));
    }

    // A repeating event folds any time into its first cycle; cycles before the first count
    // negative; a non-repeating event's recap end is in neither Recap nor After.
    [Fact]
    public void EventTimesFoldIntoTheCycle()
    {
        var day = new DateTime(2026, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        var hourly = new Event("e", At(10, 0), At(10, 10), At(10, 50), At(11, 0), 3600, "");
        Assert.Equal(2, hourly.GetRepeatWindow(day.AddHours(12.25)));
        Assert.Equal(-1, hourly.GetRepeatWindow(day.AddHours(9.75)));
        Assert.True(hourly.InPhase(Event.Phase.Main, day.AddHours(12.5)));
        Assert.True(hourly.InPhase(Event.Phase.Recap, day.AddHours(12).AddMinutes(55)));
        // 09:45 folds to 10:45, and is still before the first preview.
        Assert.True(hourly.InPhase(Event.Phase.Main, day.AddHours(9.75)));
        Assert.True(hourly.InPhase(Event.Phase.Before, day.AddHours(9.75)));

        var once = new Event("e", At(10, 0), At(10, 10), At(10, 50), At(11, 0), 0, "");
        Assert.False(once.InPhase(Event.Phase.Recap, day.AddHours(11)));
        Assert.False(once.InPhase(Event.Phase.After, day.AddHours(11)));
        Assert.True(once.InPhase(Event.Phase.After, day.AddHours(11).AddSeconds(1)));
        Assert.Equal(Event.Phase.Recap, once.FindNextBoundary(day.AddHours(10.5), EventPhases.MainRecap));
        Assert.Equal(Event.Phase.After, once.FindNextBoundary(day.AddHours(10.5), EventPhases.MainRecap, true));
    }

    // Attack costs 1 and boosted 3; with 2 on hand the normal attack passes and the boosted
    // one fails. Skipping needs only one unit.
    [Fact]
    public void PvpCurrencyChecksCompareTheEstimateWithTheCost()
    {
        var activity = new PvpActivity { AttackCurrencyId = "energy", SkipCurrencyId = "tickets", AttackCurrencyCost = 1, BoostedCurrencyCost = 3 };
        var player = new Player { Currencies = new Dictionary<string, ProfileCurrency> {
            { "energy", new ProfileCurrency { ConfigCurrencyId = "energy", Amount = 2, Max = 5 } },
            { "tickets", new ProfileCurrency { ConfigCurrencyId = "tickets", Amount = 1, Max = 5 } } } };
        Assert.True(activity.PlayerHasAttackCurrency(player, false));
        Assert.False(activity.PlayerHasAttackCurrency(player, true));
        Assert.True(activity.PlayerHasSkipCurrency(player));
        player.Currencies["tickets"].Amount = 0;
        Assert.False(activity.PlayerHasSkipCurrency(player));
    }

    static GuildLeaderboardRibbon Ribbon(string id, int start, int end)
    {
        return new GuildLeaderboardRibbon { LeaderboardRibbonId = id, PositionStart = start, PositionEnd = end };
    }

    // Leagues sort by ascending DisplayOrder (index 0 is the top league); ribbons are 1-based
    // and inclusive over 0-based positions, and a position outside them gets the bottom ribbon.
    [Fact]
    public void LeaguesSortAndRibbonsCoverPositions()
    {
        var leaderboard = new DORTATIA.Config.Leaderboard { Leagues = new Dictionary<string, LeaderboardLeague> {
            { "bronze", new LeaderboardLeague { LeaderboardLeagueId = "bronze", DisplayOrder = 3 } },
            { "gold", new LeaderboardLeague { LeaderboardLeagueId = "gold", DisplayOrder = 1 } },
            { "silver", new LeaderboardLeague { LeaderboardLeagueId = "silver", DisplayOrder = 2 } } } };
        leaderboard.Setup(new Data());
        Assert.Equal(new[] { "gold", "silver", "bronze" }, leaderboard.LeaderboardLeagueIds);
        Assert.Equal("gold", leaderboard.TopLeague.LeaderboardLeagueId);

        var league = new GuildLeaderboardLeague { Ribbons = new Dictionary<string, GuildLeaderboardRibbon> {
            { "rest", Ribbon("rest", 11, 50) }, { "top", Ribbon("top", 1, 10) } } };
        league.Setup(new Data());
        Assert.Equal("top", league.RibbonForPosition(0).LeaderboardRibbonId);
        Assert.Equal("top", league.RibbonForPosition(9).LeaderboardRibbonId);
        Assert.Equal("rest", league.RibbonForPosition(10).LeaderboardRibbonId);
        Assert.Equal("rest", league.RibbonForPosition(99).LeaderboardRibbonId);
        Assert.Equal("top", league.TopRibbon.LeaderboardRibbonId);
    }

    // A "gold" x50 reward gives 50 for gold and 0 for gems; Parse takes the key range once,
    // and an empty page gives -1 and -1.
    [Fact]
    public void LootRewardAmountsAndLeaderboardPageRange()
    {
        var reward = new LootReward { CurrencyId = "gold", CurrencyAmount = 50 };
        Assert.Equal(50, reward.GetCurrencyAmount("gold"));
        Assert.Equal(0, reward.GetCurrencyAmount("gems"));
        Assert.Equal(50, reward.GetCurrencyAmount(null));
        Assert.False(reward.IsHero());

        var page = new GuildLeaderboardFetchResponse { Positions = new Dictionary<int, GuildLeaderboardPositionInfo> {
            { 7, new GuildLeaderboardPositionInfo() }, { 3, new GuildLeaderboardPositionInfo() }, { 9, new GuildLeaderboardPositionInfo() } } };
        page.Parse();
        Assert.Equal(3, page.PositionMin);
        Assert.Equal(9, page.PositionMax);
        page.Positions[1] = new GuildLeaderboardPositionInfo();
        page.Parse();
        Assert.Equal(3, page.PositionMin);

        var empty = new GuildLeaderboardFetchResponse { Positions = new Dictionary<int, GuildLeaderboardPositionInfo>() };
        empty.Parse();
        Assert.Equal(-1, empty.PositionMin);
        Assert.Equal(-1, empty.PositionMax);
    }
}

// Rules on the config the app loads from the server stand-in at start (stubs/GameServer/data).
[Collection("Engine")]
public class RulesConfigTests
{
    // The app starts once per run (or not at all when another test already started it).
    static Data StartUp()
    {
        if (ConfigManager.Data == null || ProfileManager.Player == null)
        {
            TestServer.StartApp("rules-tests");
        }
        return ConfigManager.Data;
    }

    // Hero_ember has attack 100 + 1.1 per level and awakening 1 multiplies by 1 + 1.0; its
    // feed cost 20 + 1.2 x 3 = 23.6 rounds up to 25. The raid reward 100 + 2.5 x 3 = 107.5 floors
    // to 107.
    [Fact]
    public void AwakeningFeedCostAndRaidRewardFromConfig()
    {
        var data = StartUp();
        var hero = data.Heroes["hero_ember"];
        Assert.Equal(111, hero.AttackAtLevel(10, 0));
        Assert.Equal(222, hero.AttackAtLevel(10, 1));
        Assert.Equal(25, hero.FeedCostAtLevel(3));
        Assert.Equal(107, data.RaidBossRewards["rb_golem_gold"][0].RewardAmountAtLevel(1));
    }

    // Passive_lucky_strike needs a Fire match of 4 (both sides truncated, so 3.9 fails),
    // then a roll under 0.3; its description scales the 0.25 effect to "+25%" (-0.1 would be "-10%").
    [Fact]
    public void SkillTriggersMatchThenRollAndDescribeAPercent()
    {
        var skill = StartUp().Skills["passive_lucky_strike"];
        var battleSkill = new BattleHeroSkill(skill, null);
        for (int i = 0; i < 20; i++)
        {
            Assert.False(skill.Evaluate(null, null, battleSkill, SkillTriggerType.Match, 3.9, AffinityID.Fire));
            Assert.False(skill.Evaluate(null, null, battleSkill, SkillTriggerType.Match, 5, AffinityID.Water));
        }
        int passed = 0;
        for (int i = 0; i < 1000; i++)
        {
            if (skill.Evaluate(null, null, battleSkill, SkillTriggerType.Match, 4, AffinityID.Fire)) passed++;
        }
        Assert.InRange(passed, 200, 400);
        Assert.EndsWith("by +25%.", skill.GetFormattedDescription(1));
        Assert.Equal("-10%", (string)DORTATIA.Util.Format("{0:+M#,###.##}%", -0.1 * 100d));
    }

    // The config's event repeats hourly: preview :00-:10, main :10-:50, recap :50-:60.
    // GetEventInfo reports the phase now with that phase's end; the next preview is the next
    // whole hour.
    [Fact]
    public void TimedEventReportsItsPhaseNow()
    {
        StartUp();
        var now = Singleton<ServerTimeManager>.instance.GetUTC();
        var info = UnlockUtils.GetEventInfo(new List<string> { "event_hourly" }, EventPhases.PreviewMainRecap);
        var hour = new DateTime(now.Year, now.Month, now.Day, now.Hour, 0, 0, DateTimeKind.Utc);
        var expected = now.Minute < 10 ? EventPhase.Preview : now.Minute < 50 ? EventPhase.Main : EventPhase.Recap;
        Assert.Equal(expected, info.phase);
        Assert.Equal(hour.AddMinutes(now.Minute < 10 ? 10 : now.Minute < 50 ? 50 : 60), info.endTime);
        Assert.Equal(EventPhase.NonEvent, UnlockUtils.GetEventInfo(new List<string>(), EventPhases.None).phase);
        Assert.Equal(hour.AddHours(1), ConfigManager.Data.Events["event_hourly"].NextPreviewStartTime);
    }

    // Gem_pack_1 sells once; sold out with a follow-up offer it goes inactive and its
    // step-up, gem_pack_2, takes its place in the same store.
    [Fact]
    public void SoldOutItemStepsUpToItsFollowUpOffer()
    {
        var data = StartUp();
        var item = data.StoreInventories["store_gems"][0];
        var purchased = ProfileManager.Player.CardOffersPurchased;
        try
        {
            ProfileManager.Player.CardOffersPurchased = new Dictionary<string, int>();
            Assert.True(item.IsActive);
            ProfileManager.Player.CardOffersPurchased["gem_pack_1"] = 1;
            Assert.False(item.IsActive);
            var stepUp = item.GetStepUp();
            Assert.Equal("gem_pack_2", stepUp.OfferId);
            Assert.Equal(item.StoreId, stepUp.StoreId);
            Assert.True(stepUp.IsActive);
        }
        finally
        {
            ProfileManager.Player.CardOffersPurchased = purchased;
        }
    }

    // Opponent hero ids [A, "", B] give the slots [null, null, null, A, B]; the power is the
    // sum of the two heroes' defensive power.
    [Fact]
    public void PvpOpponentSetupFillsSlotsFromTheBack()
    {
        var data = StartUp();
        var a = new ProfileHero { HeroId = "a", ConfigHeroId = "hero_ember", Level = 1 };
        var b = new ProfileHero { HeroId = "b", ConfigHeroId = "hero_tide", Level = 1 };
        var opponent = new PvpOpponent { Heroes = new List<ProfileHero> { a, new ProfileHero { HeroId = "" }, b }, Relics = new List<DORTATIA.Profile.Relic>() };
        opponent.Setup(data, data.PvpActivities.Values.First(), PvpOpponentType.Tower);
        Assert.Equal(new[] { null, null, null, a, b }, opponent.AsProfileHeroList);
        Assert.Equal(a.Power + b.Power, opponent.PowerLevel);
        Assert.True(a.Power > 0);
        Assert.True(opponent.IsHeroEquipped(b));
    }
}
