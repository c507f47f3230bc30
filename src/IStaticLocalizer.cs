/// <summary>
/// Marks a class that declares localizable strings in static fields, so the tools that gather the
/// game's strings look in it.
/// </summary>
public interface IStaticLocalizer
{
}
