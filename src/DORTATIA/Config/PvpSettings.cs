using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
  /// <summary>
  /// PvP settings: the situation a defender team plays in.
  /// </summary>
  [Serializable]
  public partial class PvpSettings : TAbstractBase, TBase
  {
    /// <summary>
    /// This field is optional. It is null and unflagged until it is set or read.
    /// </summary>
    private string _defenderSituationId;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool defenderSituationId;
    }

    public PvpSettings() {
    }

    [DataMember(Index = 1)]
    public string DefenderSituationId {
      get {
        return _defenderSituationId;
      }
      set {
        __isset.defenderSituationId = true;
        this._defenderSituationId = value;
      }
    }

    /// <summary>
    /// There is no required field. A value with the wrong wire type is skipped and leaves the flag
    /// false.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String) {
              DefenderSituationId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("PvpSettings");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // The field is written only when it is both flagged and non-null. Assigning null raises the
      // flag but still omits the field.
      if (DefenderSituationId != null && __isset.defenderSituationId) {
        field.Name = "defenderSituationId";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(DefenderSituationId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("PvpSettings(");
      // This uses the same test as Write, so the text shows exactly what Write would emit.
      if (DefenderSituationId != null && __isset.defenderSituationId) {
        __sb.Append(", DefenderSituationId: ");
        __sb.Append(DefenderSituationId);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
