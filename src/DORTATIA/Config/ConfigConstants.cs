using System.Collections.Generic;

namespace DORTATIA.Config
{
  /// <summary>
  /// The constants of the config schema that Skill checks its effect types against once per
  /// process: each effect type's default parameter (a lowercase field name), the deprecated
  /// types, and each type's parameter constraints. This build's schema lists none, so the
  /// check in Skill.Init has nothing to report.
  /// </summary>
  public static class ConfigConstants
  {
    public static readonly Dictionary<SkillEffectType, string> SkillEffectType_defaults = new Dictionary<SkillEffectType, string>();

    public static readonly Dictionary<SkillEffectType, bool> SkillEffectType_deprecated = new Dictionary<SkillEffectType, bool>();

    public static readonly Dictionary<SkillEffectType, List<SEConstraint>> SkillEffect_constraints = new Dictionary<SkillEffectType, List<SEConstraint>>();
  }
}
