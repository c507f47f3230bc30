using DORTATIA.Config;

/// <summary>
/// Handles one effect type of a skill when the skill queues its actions (see
/// AbstractSkill.BuildEffectMap).
/// </summary>
public delegate void SkillEffectImp(AbstractSkill skill, SkillEffect effect);
