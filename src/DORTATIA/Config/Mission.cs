using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
  /// <summary>
  /// A mission: its board's affinity odds (per affinity, for the initial board and for refills).
  /// </summary>
  [Serializable]
  public partial class Mission : IConfigSetup, TAbstractBase, TBase
  {
    private LocalizedString _display;
    private List<double> _affinityPercentageInitial;
    private List<double> _affinityPercentageGeneral;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool display;
      public bool affinityPercentageInitial;
      public bool affinityPercentageGeneral;
    }

    public Mission() {
    }

    [DataMember(Index = 1)]
    public string MissionId { get; set; }

    [DataMember(Index = 2)]
    public LocalizedString Display {
      get {
        return _display;
      }
      set {
        __isset.display = true;
        this._display = value;
      }
    }

    [DataMember(Index = 3)]
    public List<double> AffinityPercentageInitial {
      get {
        return _affinityPercentageInitial;
      }
      set {
        __isset.affinityPercentageInitial = true;
        this._affinityPercentageInitial = value;
      }
    }

    [DataMember(Index = 4)]
    public List<double> AffinityPercentageGeneral {
      get {
        return _affinityPercentageGeneral;
      }
      set {
        __isset.affinityPercentageGeneral = true;
        this._affinityPercentageGeneral = value;
      }
    }

    public void Read (TProtocol iprot)
    {
      bool isset_missionId = false;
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
              MissionId = iprot.ReadString();
              isset_missionId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              Display = new LocalizedString();
              Display.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.List) {
              {
                AffinityPercentageInitial = new List<double>();
                TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  double _elem3;
                  _elem3 = iprot.ReadDouble();
                  AffinityPercentageInitial.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.List) {
              {
                AffinityPercentageGeneral = new List<double>();
                TList _list4 = iprot.ReadListBegin();
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  double _elem6;
                  _elem6 = iprot.ReadDouble();
                  AffinityPercentageGeneral.Add(_elem6);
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
      if (!isset_missionId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Mission");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "missionId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(MissionId);
      oprot.WriteFieldEnd();
      if (Display != null && __isset.display) {
        field.Name = "display";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        Display.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (AffinityPercentageInitial != null && __isset.affinityPercentageInitial) {
        field.Name = "affinityPercentageInitial";
        field.Type = TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Double, AffinityPercentageInitial.Count));
          foreach (double _iter7 in AffinityPercentageInitial)
          {
            oprot.WriteDouble(_iter7);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (AffinityPercentageGeneral != null && __isset.affinityPercentageGeneral) {
        field.Name = "affinityPercentageGeneral";
        field.Type = TType.List;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Double, AffinityPercentageGeneral.Count));
          foreach (double _iter8 in AffinityPercentageGeneral)
          {
            oprot.WriteDouble(_iter8);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Mission(");
      __sb.Append(", MissionId: ");
      __sb.Append(MissionId);
      if (Display != null && __isset.display) {
        __sb.Append(", Display: ");
        __sb.Append(Display == null ? "<null>" : Display.ToString());
      }
      if (AffinityPercentageInitial != null && __isset.affinityPercentageInitial) {
        __sb.Append(", AffinityPercentageInitial: ");
        __sb.Append(AffinityPercentageInitial);
      }
      if (AffinityPercentageGeneral != null && __isset.affinityPercentageGeneral) {
        __sb.Append(", AffinityPercentageGeneral: ");
        __sb.Append(AffinityPercentageGeneral);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// A mission refers to no other entry by id.
    /// </summary>
    public void Setup(Data data) {
    }

  }
}
