using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;

namespace DORTATIA.Protocol.GuildWar
{
  /// <summary>
  /// The state of a guild war match as the player sees it: the match, the players of both sides, and each side's season score, result score and its change.
  /// </summary>
  [Serializable]
  public partial class GuildWarMatchDetailsResponse : TAbstractBase, TBase
  {
    public GuildWarMatchDetailsResponse() {
    }

    [DataMember(Index = 1)]
    public DORTATIA.Profile.GuildWarMatch Match { get; set; }

    [DataMember(Index = 2)]
    public List<GuildWarPlayerInfo> OurPlayers { get; set; }

    [DataMember(Index = 3)]
    public List<GuildWarPlayerInfo> TheirPlayers { get; set; }

    [DataMember(Index = 4)]
    public long OurSeasonScore { get; set; }

    [DataMember(Index = 5)]
    public long TheirSeasonScore { get; set; }

    [DataMember(Index = 6)]
    public long OurResultScore { get; set; }

    [DataMember(Index = 7)]
    public long TheirResultScore { get; set; }

    [DataMember(Index = 8)]
    public long OurResultScoreDelta { get; set; }

    [DataMember(Index = 9)]
    public long TheirResultScoreDelta { get; set; }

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
              Match = new DORTATIA.Profile.GuildWarMatch();
              Match.Read(iprot);
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.List) {
              {
                // Each read replaces the list with a new one. A list sent with count 0 gives an
                // empty list, while an absent field leaves OurPlayers as it was, which is null on
                // a fresh instance.
                OurPlayers = new List<GuildWarPlayerInfo>();
                TList _list1 = iprot.ReadListBegin();
                // Elements are added in wire order, so the order the server sent is kept.
                for(int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  GuildWarPlayerInfo _elem3;
                  _elem3 = new GuildWarPlayerInfo();
                  _elem3.Read(iprot);
                  OurPlayers.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.List) {
              {
                // The same rules as OurPlayers: a new list per read, in wire order, and unchanged
                // when the field is absent.
                TheirPlayers = new List<GuildWarPlayerInfo>();
                TList _list4 = iprot.ReadListBegin();
                for(int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  GuildWarPlayerInfo _elem6;
                  _elem6 = new GuildWarPlayerInfo();
                  _elem6.Read(iprot);
                  TheirPlayers.Add(_elem6);
                }
                iprot.ReadListEnd();
              }
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            // Scores are 64-bit. A score missing from the wire keeps its default of 0, which
            // cannot be told apart from a real 0.
            if (field.Type == TType.I64) {
              OurSeasonScore = iprot.ReadI64();
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I64) {
              TheirSeasonScore = iprot.ReadI64();
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I64) {
              OurResultScore = iprot.ReadI64();
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.I64) {
              TheirResultScore = iprot.ReadI64();
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.I64) {
              OurResultScoreDelta = iprot.ReadI64();
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.I64) {
              TheirResultScoreDelta = iprot.ReadI64();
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
      TStruct struc = new TStruct("GuildWarMatchDetailsResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (Match != null) {
        field.Name = "match";
        field.Type = TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        Match.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (OurPlayers != null) {
        field.Name = "ourPlayers";
        field.Type = TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        // The list header carries the element type and the count taken from the list at this
        // moment; the loop must write exactly that many elements.
        oprot.WriteListBegin(new TList(TType.Struct, OurPlayers.Count));
        foreach (GuildWarPlayerInfo _iter7 in OurPlayers)
        {
          _iter7.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (TheirPlayers != null) {
        field.Name = "theirPlayers";
        field.Type = TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteListBegin(new TList(TType.Struct, TheirPlayers.Count));
        foreach (GuildWarPlayerInfo _iter8 in TheirPlayers)
        {
          _iter8.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      // The six scores are always written, even when they are 0, unlike the nullable fields above.
      field.Name = "ourSeasonScore";
      field.Type = TType.I64;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(OurSeasonScore);
      oprot.WriteFieldEnd();
      field.Name = "theirSeasonScore";
      field.Type = TType.I64;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(TheirSeasonScore);
      oprot.WriteFieldEnd();
      field.Name = "ourResultScore";
      field.Type = TType.I64;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(OurResultScore);
      oprot.WriteFieldEnd();
      field.Name = "theirResultScore";
      field.Type = TType.I64;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(TheirResultScore);
      oprot.WriteFieldEnd();
      field.Name = "ourResultScoreDelta";
      field.Type = TType.I64;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(OurResultScoreDelta);
      oprot.WriteFieldEnd();
      field.Name = "theirResultScoreDelta";
      field.Type = TType.I64;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(TheirResultScoreDelta);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("GuildWarMatchDetailsResponse(");
      __sb.Append("Match: ");
      // Append(object) uses each value's ToString, so a null Match or list adds nothing, and a
      // List prints as its type name, not its entries.
      __sb.Append(Match);
      __sb.Append(", OurPlayers: ");
      __sb.Append(OurPlayers);
      __sb.Append(", TheirPlayers: ");
      __sb.Append(TheirPlayers);
      __sb.Append(", OurSeasonScore: ");
      __sb.Append(OurSeasonScore);
      __sb.Append(", TheirSeasonScore: ");
      __sb.Append(TheirSeasonScore);
      __sb.Append(", OurResultScore: ");
      __sb.Append(OurResultScore);
      __sb.Append(", TheirResultScore: ");
      __sb.Append(TheirResultScore);
      __sb.Append(", OurResultScoreDelta: ");
      __sb.Append(OurResultScoreDelta);
      __sb.Append(", TheirResultScoreDelta: ");
      __sb.Append(TheirResultScoreDelta);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
