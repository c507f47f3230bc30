using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class InitialHero : TBase {
    [DataMember(Index = 1)]
    public string HeroId { get; set; }
    [DataMember(Index = 2)]
    public int InitialLevel { get; set; }
    [DataMember(Index = 3)]
    public string Team { get; set; }
    [DataMember(Index = 4)]
    public string Position { get; set; }
    [DataMember(Index = 5)]
    public string TeamName { get; set; }

    public InitialHero() {
    }

    public InitialHero(string heroId, int initialLevel, string team, string position, string teamName) : this() {
      this.HeroId = heroId;
      this.InitialLevel = initialLevel;
      this.Team = team;
      this.Position = position;
      this.TeamName = teamName;
    }

    public void Read (TProtocol iprot)
    {
      bool isset_heroId = false;
      bool isset_initialLevel = false;
      bool isset_team = false;
      bool isset_position = false;
      bool isset_teamName = false;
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
              this.HeroId = iprot.ReadString();
              isset_heroId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              this.InitialLevel = iprot.ReadI32();
              isset_initialLevel = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              this.Team = iprot.ReadString();
              isset_team = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              this.Position = iprot.ReadString();
              isset_position = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.String) {
              this.TeamName = iprot.ReadString();
              isset_teamName = true;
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
      if (!isset_heroId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_initialLevel)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_team)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_position)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_teamName)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("InitialHero");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "heroId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(HeroId);
      oprot.WriteFieldEnd();
      field.Name = "initialLevel";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(InitialLevel);
      oprot.WriteFieldEnd();
      field.Name = "team";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Team);
      oprot.WriteFieldEnd();
      field.Name = "position";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Position);
      oprot.WriteFieldEnd();
      field.Name = "teamName";
      field.Type = TType.String;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(TeamName);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("InitialHero(");
      __sb.Append(", HeroId: ");
      __sb.Append(HeroId);
      __sb.Append(", InitialLevel: ");
      __sb.Append(InitialLevel);
      __sb.Append(", Team: ");
      __sb.Append(Team);
      __sb.Append(", Position: ");
      __sb.Append(Position);
      __sb.Append(", TeamName: ");
      __sb.Append(TeamName);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
