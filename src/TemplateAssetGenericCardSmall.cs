/// <summary>
/// The small size of the generic loot card (the gacha results' small reward rows); it reads the
/// same keys.
/// </summary>
public class TemplateAssetGenericCardSmall : TemplateAssetGenericCard
{
}
