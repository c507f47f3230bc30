using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Profile
{
  /// <summary>
  /// One relic the player owns.
  /// </summary>
  [Serializable]
  public partial class Relic : TAbstractBase, TBase
  {

    public Relic() {
    }

    [DataMember(Index = 1)]
    public string RelicId { get; set; }

    [DataMember(Index = 2)]
    public string ConfigRelicId { get; set; }

    [DataMember(Index = 3)]
    public int Level { get; set; }

    /// <summary>
    /// Fields may come in any order. Unknown IDs and fields with an unexpected wire type are
    /// skipped, not rejected. All three fields are required: a missing one throws INVALID_DATA once
    /// the struct is fully consumed, and the fields already read stay set.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_relicId = false;
      bool isset_configRelicId = false;
      bool isset_level = false;
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        // Stop ends the struct and carries no field, so no ReadFieldEnd follows it.
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String) {
              RelicId = iprot.ReadString();
              isset_relicId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              ConfigRelicId = iprot.ReadString();
              isset_configRelicId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              Level = iprot.ReadI32();
              isset_level = true;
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
      if (!isset_relicId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_configRelicId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_level)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// All three fields are written every time, with no null check. IDs and wire types must stay in
    /// step with Read, or the reader skips the field and then fails its required check.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Relic");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "relicId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(RelicId);
      oprot.WriteFieldEnd();
      field.Name = "configRelicId";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(ConfigRelicId);
      oprot.WriteFieldEnd();
      field.Name = "level";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Level);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Relic(");
      __sb.Append(", RelicId: ");
      __sb.Append(RelicId);
      __sb.Append(", ConfigRelicId: ");
      __sb.Append(ConfigRelicId);
      __sb.Append(", Level: ");
      __sb.Append(Level);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
