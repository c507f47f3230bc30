using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;

namespace DORTATIA.Protocol.Guild
{
  /// <summary>
  /// The suggested guilds.
  /// </summary>
  [Serializable]
  public partial class GuildSuggestionsResponse : TAbstractBase, TBase
  {
    public GuildSuggestionsResponse() {
    }

    /// <summary>
    /// Keeps the caller's list itself, not a copy. Changes made to it before Write are what gets
    /// sent.
    /// </summary>
    public GuildSuggestionsResponse(List<DORTATIA.Profile.GuildInfo> guilds) : this() {
      this.Guilds = guilds;
    }

    [DataMember(Index = 1)]
    public List<DORTATIA.Profile.GuildInfo> Guilds { get; set; }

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
            if (field.Type == TType.List) {
              {
                // A fresh list replaces any earlier one, so a repeated field 1 keeps only its last
                // occurrence. A zero count yields an empty, non-null list.
                Guilds = new List<DORTATIA.Profile.GuildInfo>();
                TList _list1 = iprot.ReadListBegin();
                for(int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  DORTATIA.Profile.GuildInfo _elem3;
                  _elem3 = new DORTATIA.Profile.GuildInfo();
                  // Each guild reads its own nested struct. If one throws, Guilds keeps the guilds
                  // read before it.
                  _elem3.Read(iprot);
                  Guilds.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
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
      TStruct struc = new TStruct("GuildSuggestionsResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // A null list leaves the field out, so the reader keeps Guilds null. An empty list is
      // written with count 0 and reads back empty.
      if (Guilds != null) {
        field.Name = "guilds";
        field.Type = TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        // The count is written before the guilds. The list must stay unchanged until WriteListEnd,
        // or the header and the elements disagree.
        oprot.WriteListBegin(new TList(TType.Struct, Guilds.Count));
        foreach (DORTATIA.Profile.GuildInfo _iter4 in Guilds)
        {
          _iter4.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("GuildSuggestionsResponse(");
      __sb.Append("Guilds: ");
      // Appending a List writes its type name, not the guilds.
      __sb.Append(Guilds);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
