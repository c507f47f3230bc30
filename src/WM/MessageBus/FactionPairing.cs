using System.Collections.Generic;

namespace WM.MessageBus
{
  /// <summary>
  /// The relic set and scroll sets that go with one faction.
  /// </summary>
  public class FactionPairing
  {
    public string Id { get; set; }
    public string relicSetId { get; set; }
    public List<string> scrollSetIds { get; set; }
  }
}
