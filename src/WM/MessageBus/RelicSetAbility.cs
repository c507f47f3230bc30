namespace WM.MessageBus
{
  /// <summary>
  /// One bonus of a relic set: it takes effect once Count relics of the set are equipped.
  /// </summary>
  public class RelicSetAbility
  {
    public int Count { get; set; }
  }
}
