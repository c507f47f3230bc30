namespace DORTATIA.Profile
{
  /// <summary>
  /// The link from a raid boss instance to its config entry, which needs the loaded config.
  /// </summary>
  public partial class RaidBoss
  {
    /// <summary>
    /// Where a raid boss stands for this player. New, Active and MVP can be fought: not yet
    /// attacked, attacked, attacked with the top damage. Full: no room left for this player.
    /// Victory: killed with this player's help; Killed: killed without it; Escaped: its lifespan
    /// ran out first. None and Available are named by the screens but reckoned by none of these
    /// rules; a claim leaves the state as it was (the rewards screen reads it after marking the
    /// boss claimed).
    /// </summary>
    public enum State
    {
      None,
      New,
      Active,
      MVP,
      Full,
      Available,
      Victory,
      Killed,
      Escaped,
    }

    /// <summary>Set once the player claims or dismisses the boss, before the server answers; the list then leaves its row alone.</summary>
    public bool claimed;

    public DORTATIA.Config.RaidBoss ConfigRaidBoss {
      get {
        return ConfigManager.Data.RaidBosses[ConfigId];
      }
    }

    /// <summary>
    /// The activity the boss is fought in, as its config entry found it in Setup.
    /// </summary>
    public DORTATIA.Config.RaidBossActivity RaidBossActivity {
      get {
        return ConfigRaidBoss.RaidBossActivity;
      }
    }

    /// <summary>The battle energy an attack costs: the activity's power attack cost or its battle cost.</summary>
    public int ComputeBattleEnergyCost(bool isPowerAttack) {
      var activity = RaidBossActivity;
      return isPowerAttack ? activity.PowerAttackEnergyCost : activity.BattleEnergyCost;
    }

    /// <summary>Whether the player holds the battle energy the attack costs.</summary>
    public bool PlayerHasBattleEnergy(bool isPowerAttack) {
      Currency energy;
      var currencies = ProfileManager.Player.Currencies;
      long amount = currencies != null && currencies.TryGetValue(RaidBossActivity.BattleEnergyId, out energy) ? energy.Amount : 0;
      return amount >= ComputeBattleEnergyCost(isPowerAttack);
    }

    /// <summary>Whether the activity sells its battle energy: it names a card offer the config has.</summary>
    public bool HasPurchaseableBattleEnergy() {
      string offerId = RaidBossActivity.BattleEnergyCardOfferId;
      return !string.IsNullOrEmpty(offerId) && ConfigManager.Data.CardOffers != null && ConfigManager.Data.CardOffers.ContainsKey(offerId);
    }

    /// <summary>
    /// The boss's state from its health, its lifespan since spawning, and this player's damage
    /// against the top damage and the activity's room (the finder and the friends they may rally).
    /// </summary>
    public State GetState() {
      if (CurrentHealth <= 0) {
        return Damage > 0 ? State.Victory : State.Killed;
      }
      if (ServerTimeManager.instance.GetUTC() >= SpawnTime.ToDateTime().AddSeconds(ConfigRaidBoss.LifespanSeconds)) {
        return State.Escaped;
      }
      if (Damage <= 0) {
        var activity = RaidBossActivity;
        return activity != null && ParticipantCount >= activity.MaxRallyFriends + 1 ? State.Full : State.New;
      }
      return Damage >= TopDamage ? State.MVP : State.Active;
    }

    static DORTATIA.Config.LocalizedString RAID_BOSS_ERROR_TITLE = DORTATIA.Config.LocalizedString.Create("RAID_BOSS_ERROR_TITLE", "Raid Boss");
    static DORTATIA.Config.LocalizedString RAID_BOSS_ERROR_INACTIVE = DORTATIA.Config.LocalizedString.Create("RAID_BOSS_ERROR_INACTIVE", "This raid is over.");
    static DORTATIA.Config.LocalizedString RAID_BOSS_ERROR_DEAD = DORTATIA.Config.LocalizedString.Create("RAID_BOSS_ERROR_DEAD", "This boss has already been defeated.");
    static DORTATIA.Config.LocalizedString RAID_BOSS_ERROR_ESCAPED = DORTATIA.Config.LocalizedString.Create("RAID_BOSS_ERROR_ESCAPED", "This boss has escaped.");
    static DORTATIA.Config.LocalizedString RAID_BOSS_ERROR_FULL = DORTATIA.Config.LocalizedString.Create("RAID_BOSS_ERROR_FULL", "Too many players are fighting this boss.");
    static DORTATIA.Config.LocalizedString RAID_BOSS_ERROR_BATTLE_OVER = DORTATIA.Config.LocalizedString.Create("RAID_BOSS_ERROR_BATTLE_OVER", "This battle is over.");
    static DORTATIA.Config.LocalizedString RAID_BOSS_ERROR_NOT_ON_LIST = DORTATIA.Config.LocalizedString.Create("RAID_BOSS_ERROR_NOT_ON_LIST", "This boss is no longer on your list.");
    static DORTATIA.Config.LocalizedString RAID_BOSS_ERROR_OTHER = DORTATIA.Config.LocalizedString.Create("RAID_BOSS_ERROR_OTHER", "Something went wrong. Please try again.");

    /// <summary>The title of the error popup for a raid boss request that failed.</summary>
    public static string ErrorTitleForResponseErrorReason(DORTATIA.Protocol.ErrorReason reason) {
      return RAID_BOSS_ERROR_TITLE;
    }

    /// <summary>The text of the error popup for a raid boss request that failed, by the reason.</summary>
    public static string ErrorDetailsForResponseErrorReason(DORTATIA.Protocol.ErrorReason reason) {
      switch (reason) {
        case DORTATIA.Protocol.ErrorReason.RaidBoss_ActivityIsInactive:
          return RAID_BOSS_ERROR_INACTIVE;
        case DORTATIA.Protocol.ErrorReason.RaidBoss_BossIsDead:
          return RAID_BOSS_ERROR_DEAD;
        case DORTATIA.Protocol.ErrorReason.RaidBoss_BossHasEscaped:
          return RAID_BOSS_ERROR_ESCAPED;
        case DORTATIA.Protocol.ErrorReason.RaidBoss_ParticipantListIsFull:
          return RAID_BOSS_ERROR_FULL;
        case DORTATIA.Protocol.ErrorReason.RaidBoss_BattleIsOver:
          return RAID_BOSS_ERROR_BATTLE_OVER;
        case DORTATIA.Protocol.ErrorReason.RaidBoss_BossNotOnList:
          return RAID_BOSS_ERROR_NOT_ON_LIST;
        default:
          return RAID_BOSS_ERROR_OTHER;
      }
    }

    /// <summary>The boss as list navigation details carry it: "id|config id|level|state".</summary>
    public string AnalyticsSerializeRaidBossListEntry() {
      return string.Format("{0}|{1}|{2}|{3}", Id, ConfigId, Level, GetState());
    }
  }
}
