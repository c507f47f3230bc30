/*
 * Names the kinds of expression variable; Enemy, SubSkill and Skill set their own values, 4, 16
 * and 24.
 */
namespace DORTATIA.Config {
	public enum ExprVarType {
		Runtime,
		Battle,
		Hero,
		Enemy = 4,

		Skill = 24,
		SubSkill = 16,
	}
}
