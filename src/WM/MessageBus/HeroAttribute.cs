namespace WM.MessageBus
{
  /// <summary>
  /// The attributes a hero's value can be asked for (Hero.GetCalculatedAttributeValue).
  /// </summary>
  public class HeroAttribute
  {
    public enum Type {
      Power,
    }
  }
}
