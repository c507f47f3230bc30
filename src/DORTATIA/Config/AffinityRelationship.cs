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
  /// How much damage one affinity deals to another.
  /// </summary>
  [Serializable]
  public partial class AffinityRelationship : TAbstractBase, TBase
  {

    public AffinityRelationship() {
    }

    [DataMember(Index = 1)]
    public AffinityID SourceAffinityId { get; set; }

    [DataMember(Index = 2)]
    public AffinityID TargetAffinityId { get; set; }

    [DataMember(Index = 3)]
    public double DamageMultiplier { get; set; }

    /// <summary>
    /// All three fields are required, which is why this struct keeps no Isset flags.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_sourceAffinityId = false;
      bool isset_targetAffinityId = false;
      bool isset_damageMultiplier = false;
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
            if (field.Type == TType.I32) {
              // The cast checks no range, so an id unknown to this build reads as an unnamed
              // AffinityID value.
              SourceAffinityId = (AffinityID)iprot.ReadI32();
              isset_sourceAffinityId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // A type mismatch is skipped and leaves the flag unset, so Read then throws for the
            // missing field.
            if (field.Type == TType.I32) {
              TargetAffinityId = (AffinityID)iprot.ReadI32();
              isset_targetAffinityId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Double) {
              DamageMultiplier = iprot.ReadDouble();
              isset_damageMultiplier = true;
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
      // Checked only after the whole struct is consumed, so the stream stays in step even when
      // this throws INVALID_DATA.
      if (!isset_sourceAffinityId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_targetAffinityId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_damageMultiplier)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("AffinityRelationship");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "sourceAffinityId";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // Every field is written unconditionally, since all are required.
      oprot.WriteI32((int)SourceAffinityId);
      oprot.WriteFieldEnd();
      field.Name = "targetAffinityId";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)TargetAffinityId);
      oprot.WriteFieldEnd();
      field.Name = "damageMultiplier";
      field.Type = TType.Double;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(DamageMultiplier);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("AffinityRelationship(");
      // The result reads "AffinityRelationship(, SourceAffinityId: A, TargetAffinityId: B,
      // DamageMultiplier: 1.5)".
      __sb.Append(", SourceAffinityId: ");
      __sb.Append(SourceAffinityId);
      __sb.Append(", TargetAffinityId: ");
      __sb.Append(TargetAffinityId);
      __sb.Append(", DamageMultiplier: ");
      __sb.Append(DamageMultiplier);
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Sets all three required fields at once; the parameterless constructor leaves them at 0, 0
    /// and 0.0.
    /// </summary>
    public AffinityRelationship(AffinityID sourceAffinityId, AffinityID targetAffinityId, double damageMultiplier) : this() {
      this.SourceAffinityId = sourceAffinityId;
      this.TargetAffinityId = targetAffinityId;
      this.DamageMultiplier = damageMultiplier;
    }

  }
}
