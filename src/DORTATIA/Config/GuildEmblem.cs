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
  /// An emblem a guild can choose.
  /// </summary>
  [Serializable]
  public partial class GuildEmblem : TAbstractBase, TBase
  {

    /// <summary>
    /// With no optional fields there is no __isset; both ids are required and always written.
    /// </summary>
    public GuildEmblem() {
    }

    [DataMember(Index = 1)]
    public string GuildEmblemId { get; set; }

    [DataMember(Index = 2)]
    public string ImageAssetId { get; set; }

    /// <summary>
    /// Unknown ids and mismatched types are skipped. The missing-id check runs after the struct
    /// end, so the object may already hold the other id when it throws.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_guildEmblemId = false;
      bool isset_imageAssetId = false;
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
              GuildEmblemId = iprot.ReadString();
              isset_guildEmblemId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              ImageAssetId = iprot.ReadString();
              isset_imageAssetId = true;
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
      if (!isset_guildEmblemId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_imageAssetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Both fields are written every time, since there is no set flag to consult.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("GuildEmblem");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "guildEmblemId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(GuildEmblemId);
      oprot.WriteFieldEnd();
      field.Name = "imageAssetId";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(ImageAssetId);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// A null id appends nothing, which leaves just its label.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("GuildEmblem(");
      __sb.Append(", GuildEmblemId: ");
      __sb.Append(GuildEmblemId);
      __sb.Append(", ImageAssetId: ");
      __sb.Append(ImageAssetId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
