using DORTATIA.Config;

namespace DORTATIA.Protocol
{
  /// <summary>
  /// The battle's side of a wave enemy: its config enemy and its stats at its level, or, for a
  /// proxy (a PvP defender, a raid boss), the stats the server sent; and what it drops.
  /// </summary>
  public partial class MissionWaveEnemy
  {
    public Enemy Enemy { get; private set; }
    public int Attack { get; private set; }
    public int Defense { get; private set; }
    public int Health { get; private set; }
    public int MaxHealth { get; private set; }

    private bool isProxy;

    /// <summary>
    /// Links the config enemy and works out its stats at Level (a proxy keeps the ones it was
    /// given), and sets up the loot.
    /// </summary>
    public void Setup(Data data) {
      if (!isProxy) {
        SetEnemy(data.Enemies[EnemyId], Level);
      }
      if (LootRewards != null) {
        foreach (LootReward lootReward in LootRewards) {
          lootReward.Setup(data);
        }
      }
    }

    /// <summary>
    /// Stats grow linearly with the level: base + growth * level, floored and never below 0.
    /// The enemy starts at full health.
    /// </summary>
    public void SetEnemy(Enemy enemy, int level) {
      Enemy = enemy;
      Level = level;
      Attack = StatAtLevel(enemy.Attack, enemy.AttackGrowth, level);
      Defense = StatAtLevel(enemy.Defense, enemy.DefenseGrowth, level);
      MaxHealth = StatAtLevel(enemy.Health, enemy.HealthGrowth, level);
      Health = MaxHealth;
    }

    /// <summary>
    /// An enemy made from server data: the stats are taken as they are, and health may start
    /// below max (a raid boss keeps its damage). Setup no longer looks the enemy up.
    /// </summary>
    public void SetProxyEnemy(Enemy enemy, long attack, long defense, long health, long maxHealth) {
      isProxy = true;
      Enemy = enemy;
      Attack = (int)attack;
      Defense = (int)defense;
      Health = (int)health;
      MaxHealth = (int)maxHealth;
    }

    static int StatAtLevel(long baseValue, double growth, int level) {
      return (int)System.Math.Max(0, System.Math.Floor(baseValue + growth * level));
    }

    public int GetTotalDropCatalystAmount() {
      int amount = 0;
      foreach (LootReward lootReward in LootRewards) {
        amount += lootReward.GetCatalystAmount();
      }
      return amount;
    }

    public int GetDropCurrencyAmount(string currencyId) {
      int amount = 0;
      foreach (LootReward lootReward in LootRewards) {
        amount += lootReward.GetCurrencyAmount(currencyId);
      }
      return amount;
    }

    /// <summary>
    /// The hero card the enemy drops, or null.
    /// </summary>
    public DORTATIA.Profile.Hero GetDropHero() {
      foreach (LootReward lootReward in LootRewards) {
        if (lootReward.IsHero()) {
          return lootReward.Hero;
        }
      }
      return null;
    }
  }
}
