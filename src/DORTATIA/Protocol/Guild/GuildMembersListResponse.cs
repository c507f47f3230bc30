using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;

namespace DORTATIA.Protocol.Guild
{
  /// <summary>
  /// The members of the guild asked for.
  /// </summary>
  [Serializable]
  public partial class GuildMembersListResponse : TAbstractBase, TBase
  {
    public GuildMembersListResponse() {
    }

    [DataMember(Index = 1)]
    public List<DORTATIA.Profile.SocialBasicInfo> Members { get; set; }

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
                // A fresh list replaces any earlier one, so a repeated field 1 keeps only the last
                // occurrence. A zero count yields an empty, non-null list.
                Members = new List<DORTATIA.Profile.SocialBasicInfo>();
                TList _list1 = iprot.ReadListBegin();
                for(int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  DORTATIA.Profile.SocialBasicInfo _elem3;
                  _elem3 = new DORTATIA.Profile.SocialBasicInfo();
                  // Each member reads its own nested struct. If one throws, Members keeps the
                  // members read before it.
                  _elem3.Read(iprot);
                  Members.Add(_elem3);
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
      TStruct struc = new TStruct("GuildMembersListResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // A null list leaves the field out, so the reader keeps Members null. An empty list is sent
      // with count 0 and reads back empty.
      if (Members != null) {
        field.Name = "members";
        field.Type = TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        // The count is written before the members. The list must not change until WriteListEnd, or
        // the header and the elements disagree.
        oprot.WriteListBegin(new TList(TType.Struct, Members.Count));
        foreach (DORTATIA.Profile.SocialBasicInfo _iter4 in Members)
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
      StringBuilder __sb = new StringBuilder("GuildMembersListResponse(");
      __sb.Append("Members: ");
      // Appending a List writes its type name, not the members.
      __sb.Append(Members);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
