using System.Collections.Generic;

namespace DORTATIA.Profile
{
  /// <summary>
  /// The team's heroes and relics as the intel screens list them: slot 0 holds the leader.
  /// </summary>
  public partial class Team
  {
    /// <summary>
    /// The owned hero in slot 0, or null when that slot is empty.
    /// </summary>
    public Hero GetLeaderHero(Dictionary<string, Hero> heroes) {
      return GetHeroAt(0, heroes);
    }

    /// <summary>
    /// The owned heroes in the team's filled slots, in slot order.
    /// </summary>
    public List<Hero> GetEquippedHeroes(Dictionary<string, Hero> heroes) {
      var result = new List<Hero>();
      for (int i = 0; HeroIds != null && i < HeroIds.Count; i++) {
        Hero hero = GetHeroAt(i, heroes);
        if (hero != null) {
          result.Add(hero);
        }
      }
      return result;
    }

    public int GetEquippedRelicCount() {
      int count = 0;
      foreach (string id in RelicIds ?? new List<string>()) {
        if (!Player.IsStringValueEmpty(id)) {
          count++;
        }
      }
      return count;
    }
  }
}
