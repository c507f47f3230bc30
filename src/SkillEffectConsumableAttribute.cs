using System;
using DORTATIA.Config;

/// <summary>
/// Marks a static method void (AbstractSkill, SkillEffect) as the handler of an effect type when a
/// skill queues its actions. A method may handle several types.
/// </summary>
[AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
public class SkillEffectConsumableAttribute : Attribute
{
    public SkillEffectConsumableAttribute(SkillEffectType effectType)
    {
        this.effectType = effectType;
    }

    public SkillEffectType effectType { get; private set; }
}
