using DORTATIA.Config;

/// <summary>
/// A board action a skill has queued (pick, destroy, convert or place gems, shuffle, gem and tile
/// statuses...), paired with the skill that produced it.
/// </summary>
public class ConsumableBoardMechanic
{
	public ConsumableBoardMechanic(SkillEffect e, AbstractSkill s)
	{
		effect = e;
		source = s;
	}

	public AbstractSkill source;
	public SkillEffect   effect;
}
