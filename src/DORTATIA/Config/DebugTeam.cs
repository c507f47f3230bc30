using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
  /// <summary>
  /// Definition for DebugTeam.
  /// </summary>
  #if !SILVERLIGHT && !NETFX_CORE
  [Serializable]
  #endif
  public class DebugTeam : TAbstractBase, TBase
  {
    [DataMember(Index = 1)]
    public string DebugTeamId { get; set; }
    [DataMember(Index = 10)]
    public string Display { get; set; }
    [DataMember(Index = 11)]
    public int DisplayOrder { get; set; }
    [DataMember(Index = 20)]
    public List<string> HeroStrings { get; set; }
    [DataMember(Index = 21)]
    public List<string> RelicStrings { get; set; }

    public DebugTeam() {
    }

    public DebugTeam(string debugTeamId, string display, int displayOrder, List<string> heroStrings, List<string> relicStrings) : this() {
      this.DebugTeamId = debugTeamId;
      this.Display = display;
      this.DisplayOrder = displayOrder;
      this.HeroStrings = heroStrings;
      this.RelicStrings = relicStrings;
    }

    public void Read (TProtocol iprot)
    {
      bool isset_debugTeamId = false;
      bool isset_display = false;
      bool isset_displayOrder = false;
      bool isset_heroStrings = false;
      bool isset_relicStrings = false;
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
              DebugTeamId = iprot.ReadString();
              isset_debugTeamId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.String) {
              Display = iprot.ReadString();
              isset_display = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.I32) {
              DisplayOrder = iprot.ReadI32();
              isset_displayOrder = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.List) {
              {
                HeroStrings = new List<string>();
                TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  string _elem2;
                  _elem2 = iprot.ReadString();
                  HeroStrings.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
              isset_heroStrings = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == TType.List) {
              {
                RelicStrings = new List<string>();
                TList _list3 = iprot.ReadListBegin();
                for( int _i4 = 0; _i4 < _list3.Count; ++_i4)
                {
                  string _elem5;
                  _elem5 = iprot.ReadString();
                  RelicStrings.Add(_elem5);
                }
                iprot.ReadListEnd();
              }
              isset_relicStrings = true;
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
      if (!isset_debugTeamId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_display)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_displayOrder)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_heroStrings)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_relicStrings)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("DebugTeam");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "debugTeamId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(DebugTeamId);
      oprot.WriteFieldEnd();
      field.Name = "display";
      field.Type = TType.String;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Display);
      oprot.WriteFieldEnd();
      field.Name = "displayOrder";
      field.Type = TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(DisplayOrder);
      oprot.WriteFieldEnd();
      field.Name = "heroStrings";
      field.Type = TType.List;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, HeroStrings.Count));
        foreach (string _iter6 in HeroStrings)
        {
          oprot.WriteString(_iter6);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "relicStrings";
      field.Type = TType.List;
      field.ID = 21;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, RelicStrings.Count));
        foreach (string _iter7 in RelicStrings)
        {
          oprot.WriteString(_iter7);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("DebugTeam(");
      __sb.Append(", DebugTeamId: ");
      __sb.Append(DebugTeamId);
      __sb.Append(", Display: ");
      __sb.Append(Display);
      __sb.Append(", DisplayOrder: ");
      __sb.Append(DisplayOrder);
      __sb.Append(", HeroStrings: ");
      __sb.Append(HeroStrings);
      __sb.Append(", RelicStrings: ");
      __sb.Append(RelicStrings);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
