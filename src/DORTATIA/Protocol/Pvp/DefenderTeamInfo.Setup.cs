using System.Collections.Generic;
using Data = DORTATIA.Config.Data;
using DORTATIA.Profile;

namespace DORTATIA.Protocol.Pvp
{
  /// <summary>
  /// The defender team's ids bound to the player's own heroes and relics, which Setup looks up in
  /// the profile; ids the profile lacks are skipped.
  /// </summary>
  public partial class DefenderTeamInfo
  {
    private List<Hero> heroes;
    private List<Relic> relics;

    public List<Hero> AsNonNullHeroes {
      get { return heroes ?? new List<Hero>(); }
    }

    public List<Relic> AsNonNullRelics {
      get { return relics ?? new List<Relic>(); }
    }

    public void Setup(Data data) {
      Player player = ProfileManager.Player;
      heroes = new List<Hero>();
      relics = new List<Relic>();
      if (player == null) return;
      if (HeroIds != null && player.Heroes != null) {
        foreach (string id in HeroIds) {
          Hero hero;
          if (player.Heroes.TryGetValue(id, out hero)) heroes.Add(hero);
        }
      }
      if (RelicIds != null && player.Relics != null) {
        foreach (string id in RelicIds) {
          Relic relic;
          if (player.Relics.TryGetValue(id, out relic)) relics.Add(relic);
        }
      }
    }
  }
}
