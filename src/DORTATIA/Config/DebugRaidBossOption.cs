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
  /// Definition for DebugRaidBossOption.
  /// </summary>
  #if !SILVERLIGHT && !NETFX_CORE
  [Serializable]
  #endif
  public class DebugRaidBossOption : TAbstractBase, TBase
  {
    [DataMember(Index = 1)]
    public string RaidBossId { get; set; }
    [DataMember(Index = 10)]
    public int DisplayOrder { get; set; }
    [DataMember(Index = 11)]
    public List<int> Levels { get; set; }

    public DebugRaidBossOption() {
    }

    public DebugRaidBossOption(string raidBossId, int displayOrder, List<int> levels) : this() {
      this.RaidBossId = raidBossId;
      this.DisplayOrder = displayOrder;
      this.Levels = levels;
    }

    public void Read (TProtocol iprot)
    {
      bool isset_raidBossId = false;
      bool isset_displayOrder = false;
      bool isset_levels = false;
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
              RaidBossId = iprot.ReadString();
              isset_raidBossId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.I32) {
              DisplayOrder = iprot.ReadI32();
              isset_displayOrder = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.List) {
              {
                Levels = new List<int>();
                TList _list8 = iprot.ReadListBegin();
                for( int _i9 = 0; _i9 < _list8.Count; ++_i9)
                {
                  int _elem10;
                  _elem10 = iprot.ReadI32();
                  Levels.Add(_elem10);
                }
                iprot.ReadListEnd();
              }
              isset_levels = true;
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
      if (!isset_raidBossId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_displayOrder)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_levels)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("DebugRaidBossOption");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "raidBossId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(RaidBossId);
      oprot.WriteFieldEnd();
      field.Name = "displayOrder";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(DisplayOrder);
      oprot.WriteFieldEnd();
      field.Name = "levels";
      field.Type = TType.List;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.I32, Levels.Count));
        foreach (int _iter11 in Levels)
        {
          oprot.WriteI32(_iter11);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("DebugRaidBossOption(");
      __sb.Append(", RaidBossId: ");
      __sb.Append(RaidBossId);
      __sb.Append(", DisplayOrder: ");
      __sb.Append(DisplayOrder);
      __sb.Append(", Levels: ");
      __sb.Append(Levels);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
