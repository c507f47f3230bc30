namespace DORTATIA.Profile
{
  /// <summary>
  /// The link from the owned hero to its config entry, which needs the config Data.
  /// </summary>
  public partial class Hero
  {
    /// <summary>
    /// Resolved in Setup from ConfigHeroId; never written by Write.
    /// </summary>
    public DORTATIA.Config.Hero ConfigHero { get; private set; }

    public void Setup(DORTATIA.Config.Data data) {
      ConfigHero = data.Heroes[ConfigHeroId];
    }

    /// <summary>
    /// A hero with its id, config id, level, experience and awakening level. The profile hero
    /// keeps no acquisition time: acquired is taken for the callers that build heroes with one.
    /// </summary>
    public Hero(string heroId, string configHeroId, int level, int xp, DORTATIA.Config.DateTimeUTC acquired, int awakeningLevel) : this() {
      this.HeroId = heroId;
      this.ConfigHeroId = configHeroId;
      this.Level = level;
      this.Xp = xp;
      this.AwakeningLevel = awakeningLevel;
    }

    /// <summary>
    /// A hero the player does not own (a reward, an offer, an evolution target), shown as a card
    /// or in details: no HeroId, linked to the loaded config.
    /// </summary>
    public static Hero TempHero(string configHeroId, int level = 0, int awakeningLevel = 0, int xp = 0) {
      var hero = new Hero(string.Empty, configHeroId, level, xp, null, awakeningLevel);
      hero.Setup(ConfigManager.Data);
      return hero;
    }

    /// <summary>
    /// The level as shown to the player, counted from 1.
    /// </summary>
    public int levelDisplay {
      get { return Level + 1; }
    }

    /// <summary>
    /// The hero's own power: its attack, recovery and health at its level and awakening, weighted
    /// by its PvP type's costs and floored.
    /// </summary>
    public int Power {
      get {
        var config = ConfigHero;
        var pvpType = config.HeroPvpType;
        double power = config.AttackAtLevel(Level, AwakeningLevel) * pvpType.AttackCost
          + config.RecoveryAtLevel(Level, AwakeningLevel) * pvpType.RecoveryCost
          + config.HealthAtLevel(Level, AwakeningLevel) * pvpType.HealthCost;
        return (int)System.Math.Floor(power);
      }
    }

    /// <summary>
    /// Power on defence with the team's relics: the hero's own power plus the display power of
    /// every relic whose gear target lets it go on this hero.
    /// </summary>
    public int DefensivePower(System.Collections.Generic.List<Relic> relics) {
      int power = Power;
      foreach (var relic in relics) {
        if (relic != null && RelicFits(relic, ConfigHero)) {
          power += relic.DisplayPower;
        }
      }
      return power;
    }

    public bool HasLeaderSkill {
      get { return ConfigHero.LeaderSkill != null; }
    }

    public int GetCalculatedAttributeValue(WM.MessageBus.HeroAttribute.Type attribute) {
      switch (attribute) {
        case WM.MessageBus.HeroAttribute.Type.Power:
          return Power;
      }
      return 0;
    }

    /// <summary>
    /// The hero and its level, as a button's analytics id names the hero pressed.
    /// </summary>
    public string AnalyticsHeroButtonDetails {
      get { return string.Format("{0}_{1}", ConfigHeroId, levelDisplay); }
    }

    /// <summary>
    /// The relics this hero carries in a pvp-style battle, by slot; set by ConfigureForPvpActivity.
    /// </summary>
    public System.Collections.Generic.List<string> EquippedRelicIds { get; private set; } = new System.Collections.Generic.List<string>();

    public bool IsRelicEquipped(int slot) {
      return slot < EquippedRelicIds.Count && !string.IsNullOrEmpty(EquippedRelicIds[slot]);
    }

    /// <summary>
    /// Readies the hero as one of a pvp-style team (an attacker's or a defender's) in the
    /// activity: it carries those of the team's relics whose gear target takes it.
    /// </summary>
    public void ConfigureForPvpActivity(DORTATIA.Config.IPvpActivity activity, System.Collections.Generic.List<Relic> relics, bool isAttacker, System.Collections.Generic.List<Hero> teamHeroes) {
      EquippedRelicIds = new System.Collections.Generic.List<string>();
      foreach (var relic in relics) {
        if (relic != null && RelicFits(relic, ConfigHero)) {
          EquippedRelicIds.Add(relic.RelicId);
        }
      }
    }

    /// <summary>
    /// Whether the relic's gear target takes the hero: all heroes, those of its affinity (Clear
    /// takes any) or those of its hero type (0 takes any).
    /// </summary>
    static bool RelicFits(Relic relic, DORTATIA.Config.Hero hero) {
      var target = relic.ConfigRelic.GearTarget;
      if (target == null) {
        return true;
      }
      switch (target.Type) {
        case DORTATIA.Config.GearTargetType.Affinity:
          return target.AffinityId == DORTATIA.Config.AffinityID.Clear || target.AffinityId == hero.AffinityId;
        case DORTATIA.Config.GearTargetType.HeroType:
          return target.HeroTypeId == 0 || hero.HeroTypeIdsSet.Contains(target.HeroTypeId);
      }
      return true;
    }
  }
}
