using System.Collections.Generic;

namespace DORTATIA.Config
{
	/// <summary>
	/// What a battle skill reads from its configured skill, hero (Skill) or enemy (EnemySkill)
	/// alike: its effects and its type names.
	/// </summary>
	public interface ISkillDescriptor
	{
		List<SkillEffect> SkillEffects { get; }

		List<string> Types { get; }

		string ExprTarget { get; }
	}
}
