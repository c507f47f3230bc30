/// <summary>
/// The object, kept across scene loads, under which helper objects that must outlive scenes (the
/// store events receiver) are parented.
/// </summary>
public class SingletonManager : Singleton<SingletonManager>
{
}
