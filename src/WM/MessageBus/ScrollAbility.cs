namespace WM.MessageBus
{
  /// <summary>
  /// One bonus of a scroll set, reached when the set's scrolls weigh more than Score.
  /// </summary>
  public class ScrollAbility
  {
    public int Score { get; set; }
  }
}
