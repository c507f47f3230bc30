using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;

namespace DORTATIA.Protocol.Guild
{
  /// <summary>
  /// The guild found by a search; no match comes back as an error.
  /// </summary>
  [Serializable]
  public partial class GuildSearchResponse : TAbstractBase, TBase
  {
    public GuildSearchResponse() {
    }

    [DataMember(Index = 1)]
    public DORTATIA.Profile.GuildInfo Guild { get; set; }

    public void Read (TProtocol iprot)
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) {
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.Struct) {
              // Guild is assigned before its Read runs. If that Read throws, Guild keeps a partly
              // filled object.
              Guild = new DORTATIA.Profile.GuildInfo();
              Guild.Read(iprot);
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
      TStruct struc = new TStruct("GuildSearchResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // A null Guild leaves the field out, and the reader then keeps Guild null.
      if (Guild != null) {
        field.Name = "guild";
        field.Type = TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        Guild.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("GuildSearchResponse(");
      __sb.Append("Guild: ");
      // Shows the nested struct through its own ToString, or nothing when Guild is null.
      __sb.Append(Guild);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
