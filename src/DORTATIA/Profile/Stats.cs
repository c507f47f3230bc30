#if (!SILVERLIGHT && !PocketPC)
using System;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Serialization;
using System.Xml.Schema;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Profile
{
  /// <summary>
  /// Game stats tied directly to the core game mechanic and experience.
  /// For example, if any changes are made to the game that will affect how
  /// the game behaves, feels, or plays, the change will generally be captured in 
  /// a Stat. 
  /// Social stats are used to capture the social aspects of the game, which
  /// are not part of the logic of the game.
  /// </summary>
  #if(!SILVERLIGHT)
  [Serializable]
  #endif
  public class Stats : TAbstractBase, TBase
  {
    public Stats() {
    }

    public Stats(int xp, int level, int maxFriends, int maxHeroes, int maxRelicsPerTeam, int maxScrollsPerTeam, int giftsSent, int consecutiveDaysOnline, int vipLevel) : this() {
      this.Xp = xp;
      this.Level = level;
      this.MaxFriends = maxFriends;
      this.MaxHeroes = maxHeroes;
      this.MaxRelicsPerTeam = maxRelicsPerTeam;
      this.MaxScrollsPerTeam = maxScrollsPerTeam;
      this.GiftsSent = giftsSent;
      this.ConsecutiveDaysOnline = consecutiveDaysOnline;
      this.VipLevel = vipLevel;
    }

    /// <summary>
    /// The xp that the gamer has accumulated
    /// </summary>
    [DataMember(Index = 1)]
    public int Xp { get; set; }

    /// <summary>
    /// The current level of the gamer
    /// </summary>
    [DataMember(Index = 2)]
    public int Level { get; set; }

    /// <summary>
    /// The maximum number of friends the gamer can have.
    /// </summary>
    [DataMember(Index = 10)]
    public int MaxFriends { get; set; }

    /// <summary>
    /// The maximum number of heroes a gamer can have on their bench.
    /// </summary>
    [DataMember(Index = 12)]
    public int MaxHeroes { get; set; }

    /// <summary>
    /// The maximum number of relics a gamer can store on a team.
    /// </summary>
    [DataMember(Index = 13)]
    public int MaxRelicsPerTeam { get; set; }

    /// <summary>
    /// The maximum number of scrolls a gamer can store on a team.
    /// </summary>
    [DataMember(Index = 14)]
    public int MaxScrollsPerTeam { get; set; }

    /// <summary>
    /// The number of gifts for the gamer in a 24 hour period.
    /// </summary>
    [DataMember(Index = 20)]
    public int GiftsSent { get; set; }

    /// <summary>
    /// The number of days in a row a gamer has been online.
    /// </summary>
    [DataMember(Index = 21)]
    public int ConsecutiveDaysOnline { get; set; }

    /// <summary>
    /// The VIP status of the user.
    /// </summary>
    [DataMember(Index = 30)]
    public int VipLevel { get; set; }

    public void Read (TProtocol iprot)
    {
      bool isset_xp = false;
      bool isset_level = false;
      bool isset_maxFriends = false;
      bool isset_maxHeroes = false;
      bool isset_maxRelicsPerTeam = false;
      bool isset_maxScrollsPerTeam = false;
      bool isset_giftsSent = false;
      bool isset_consecutiveDaysOnline = false;
      bool isset_vipLevel = false;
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
            if (field.Type == TType.I32) {
              Xp = iprot.ReadI32();
              isset_xp = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              Level = iprot.ReadI32();
              isset_level = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.I32) {
              MaxFriends = iprot.ReadI32();
              isset_maxFriends = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.I32) {
              MaxHeroes = iprot.ReadI32();
              isset_maxHeroes = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.I32) {
              MaxRelicsPerTeam = iprot.ReadI32();
              isset_maxRelicsPerTeam = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.I32) {
              MaxScrollsPerTeam = iprot.ReadI32();
              isset_maxScrollsPerTeam = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.I32) {
              GiftsSent = iprot.ReadI32();
              isset_giftsSent = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == TType.I32) {
              ConsecutiveDaysOnline = iprot.ReadI32();
              isset_consecutiveDaysOnline = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 30:
            if (field.Type == TType.I32) {
              VipLevel = iprot.ReadI32();
              isset_vipLevel = true;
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
      if (!isset_xp)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_level)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_maxFriends)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_maxHeroes)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_maxRelicsPerTeam)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_maxScrollsPerTeam)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_giftsSent)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_consecutiveDaysOnline)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_vipLevel)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Stats");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "xp";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Xp);
      oprot.WriteFieldEnd();
      field.Name = "level";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Level);
      oprot.WriteFieldEnd();
      field.Name = "maxFriends";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(MaxFriends);
      oprot.WriteFieldEnd();
      field.Name = "maxHeroes";
      field.Type = TType.I32;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(MaxHeroes);
      oprot.WriteFieldEnd();
      field.Name = "maxRelicsPerTeam";
      field.Type = TType.I32;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(MaxRelicsPerTeam);
      oprot.WriteFieldEnd();
      field.Name = "maxScrollsPerTeam";
      field.Type = TType.I32;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(MaxScrollsPerTeam);
      oprot.WriteFieldEnd();
      field.Name = "giftsSent";
      field.Type = TType.I32;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(GiftsSent);
      oprot.WriteFieldEnd();
      field.Name = "consecutiveDaysOnline";
      field.Type = TType.I32;
      field.ID = 21;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(ConsecutiveDaysOnline);
      oprot.WriteFieldEnd();
      field.Name = "vipLevel";
      field.Type = TType.I32;
      field.ID = 30;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(VipLevel);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Stats(");
      __sb.Append(", Xp: ");
      __sb.Append(this.Xp);
      __sb.Append(", Level: ");
      __sb.Append(this.Level);
      __sb.Append(", MaxFriends: ");
      __sb.Append(this.MaxFriends);
      __sb.Append(", MaxHeroes: ");
      __sb.Append(this.MaxHeroes);
      __sb.Append(", MaxRelicsPerTeam: ");
      __sb.Append(this.MaxRelicsPerTeam);
      __sb.Append(", MaxScrollsPerTeam: ");
      __sb.Append(this.MaxScrollsPerTeam);
      __sb.Append(", GiftsSent: ");
      __sb.Append(this.GiftsSent);
      __sb.Append(", ConsecutiveDaysOnline: ");
      __sb.Append(this.ConsecutiveDaysOnline);
      __sb.Append(", VipLevel: ");
      __sb.Append(this.VipLevel);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
#endif
