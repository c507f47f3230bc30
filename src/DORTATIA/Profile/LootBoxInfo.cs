using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Profile
{
  /// <summary>
  /// The player's progress on one loot box.
  /// </summary>
  [Serializable]
  public partial class LootBoxInfo : TAbstractBase, TBase
  {
    private LootBoxStatus _status;
    private bool _skipAvailable;
    private Dictionary<string, int> _used;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool status;
      public bool skipAvailable;
      public bool used;
    }

    public LootBoxInfo() {
    }

    [DataMember(Index = 1)]
    public string LootBoxId { get; set; }

    [DataMember(Index = 2)]
    public LootBoxStatus Status {
      get {
        return _status;
      }
      set {
        __isset.status = true;
        this._status = value;
      }
    }

    [DataMember(Index = 3)]
    public bool SkipAvailable {
      get {
        return _skipAvailable;
      }
      set {
        __isset.skipAvailable = true;
        this._skipAvailable = value;
      }
    }

    [DataMember(Index = 4)]
    public Dictionary<string, int> Used {
      get {
        return _used;
      }
      set {
        __isset.used = true;
        this._used = value;
      }
    }

    public void Read (TProtocol iprot)
    {
      bool isset_lootBoxId = false;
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
              LootBoxId = iprot.ReadString();
              isset_lootBoxId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              Status = (LootBoxStatus)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Bool) {
              SkipAvailable = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Map) {
              {
                Used = new Dictionary<string, int>();
                TMap _map1 = iprot.ReadMapBegin();
                for( int _i2 = 0; _i2 < _map1.Count; ++_i2)
                {
                  string _key3;
                  int _val4;
                  _key3 = iprot.ReadString();
                  _val4 = iprot.ReadI32();
                  Used[_key3] = _val4;
                }
                iprot.ReadMapEnd();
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
      if (!isset_lootBoxId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("LootBoxInfo");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "lootBoxId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(LootBoxId);
      oprot.WriteFieldEnd();
      if (__isset.status) {
        field.Name = "status";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Status);
        oprot.WriteFieldEnd();
      }
      if (__isset.skipAvailable) {
        field.Name = "skipAvailable";
        field.Type = TType.Bool;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(SkipAvailable);
        oprot.WriteFieldEnd();
      }
      if (Used != null && __isset.used) {
        field.Name = "used";
        field.Type = TType.Map;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.String, TType.I32, Used.Count));
          foreach (string _iter5 in Used.Keys)
          {
            oprot.WriteString(_iter5);
            oprot.WriteI32(Used[_iter5]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("LootBoxInfo(");
      __sb.Append(", LootBoxId: ");
      __sb.Append(LootBoxId);
      if (__isset.status) {
        __sb.Append(", Status: ");
        __sb.Append(Status);
      }
      if (__isset.skipAvailable) {
        __sb.Append(", SkipAvailable: ");
        __sb.Append(SkipAvailable);
      }
      if (Used != null && __isset.used) {
        __sb.Append(", Used: ");
        __sb.Append(Used);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
