namespace WM.MessageBus
{
  /// <summary>
  /// A relic set: the relics whose config SetId is Id, and the bonuses they give together.
  /// </summary>
  public class ConfigRelicSet
  {
    public string Id { get; set; }
    public RelicSetAbility[] RelicSetAbilities { get; set; }
  }
}
