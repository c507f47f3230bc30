using System;
using System.Collections.Generic;

namespace DORTATIA.Config
{
  /// <summary>
  /// One allowed shape of a skill effect's parameters: the fields it takes, one of them marked
  /// as the default that an unnamed parameter fills (ConfigConstants.SkillEffect_constraints).
  /// </summary>
  [Serializable]
  public class SEConstraint
  {
    private List<SEField> _Fields;

    public List<SEField> Fields {
      get {
        return _Fields;
      }
      set {
        __isset.Fields = true;
        this._Fields = value;
      }
    }

    [Serializable]
    public struct Isset {
      public bool Fields;
    }

    public Isset __isset;
  }
}
