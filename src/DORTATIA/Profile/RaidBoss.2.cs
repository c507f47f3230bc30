using System;
using System.Linq;

namespace DORTATIA.Profile
{
  /// <summary>
  /// The link from a raid boss instance to its config entry, which needs the loaded config.
  /// </summary>
  public partial class RaidBoss
  {
    /// <summary>
    /// Where a raid boss stands for this player. None: claimed (or dismissed) here. New, Active
    /// and MVP can be fought: not yet attacked, attacked, attacked with the top damage. Full: no
    /// room left for this player. Victory: killed with this player's help; Killed: killed
    /// without it; Escaped: its lifespan ran out first. Available is named by the screens but
    /// reckoned by none of these rules.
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

    /// <summary>Set once the player claims or dismisses the boss, before the server answers.</summary>
    public bool claimed;

    public DORTATIA.Config.RaidBoss ConfigRaidBoss {
      get {
        return ConfigManager.Data.RaidBosses[ConfigId];
      }
    }

    /// <summary>
    /// The activity the boss is fought in: the one whose battle energy is the boss's attack
    /// currency.
    /// </summary>
    public DORTATIA.Config.RaidBossActivity RaidBossActivity {
      get {
        string energyId = ConfigRaidBoss.DerivedAttackCurrency;
        return ConfigManager.Data.RaidBossActivities.Values.FirstOrDefault(a => a.BattleEnergyId == energyId);
      }
    }

    /// <summary>
    /// The boss's state from its health, its lifespan since spawning, and this player's damage
    /// against the top damage and the activity's room (the finder and the friends they may rally).
    /// </summary>
    public State GetState() {
      if (claimed) {
        return State.None;
      }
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

    /// <summary>The boss as list navigation details carry it: "id|config id|level|state".</summary>
    public string AnalyticsSerializeRaidBossListEntry() {
      return string.Format("{0}|{1}|{2}|{3}", Id, ConfigId, Level, GetState());
    }
  }
}
