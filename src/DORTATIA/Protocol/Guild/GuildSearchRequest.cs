using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;

namespace DORTATIA.Protocol.Guild
{
  /// <summary>
  /// Finds the guild with this name (url "guild/search").
  /// </summary>
  [Serializable]
  public partial class GuildSearchRequest : TAbstractBase, TBase
  {
    public GuildSearchRequest() {
    }

    [DataMember(Index = 1)]
    public string SearchTerm { get; set; }

    /// <summary>
    /// SearchTerm is not required. It stays null when it is missing or arrives with a type other
    /// than string.
    /// </summary>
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
            if (field.Type == TType.String) {
              SearchTerm = iprot.ReadString();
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
      TStruct struc = new TStruct("GuildSearchRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // A null term leaves the field out, while an empty string is still sent. The reader sees
      // these as null and "" respectively.
      if (SearchTerm != null) {
        field.Name = "searchTerm";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(SearchTerm);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("GuildSearchRequest(");
      __sb.Append("SearchTerm: ");
      // A null string appends nothing, so a missing term shows as "SearchTerm: " followed by
      // nothing.
      __sb.Append(SearchTerm);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
