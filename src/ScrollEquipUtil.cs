/// <summary>
/// The scrolls a team takes into an activity, as the team and battle-prep screens edit them.
/// </summary>
public class ScrollEquipUtil
{
}
