using System.Collections.Generic;

namespace WM.MessageBus
{
  /// <summary>
  /// A scroll set: its bonuses, and the faction pairing it belongs to (null for an unpaired set).
  /// </summary>
  public class ConfigScrollSet
  {
    public FactionPairing FactionPairing { get; set; }
    public List<ScrollAbility> ScrollAbilities { get; set; }
  }
}
