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
  /// A named group of situations in which gear (relics, scrolls) applies.
  /// </summary>
  [Serializable]
  public partial class GearSituation : IConfigSetup, TAbstractBase, TBase
  {
    /// <summary>
    /// Kept behind SituationIds so that every assignment also raises __isset.situationIds.
    /// </summary>
    private List<string> _situationIds;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool situationIds;
    }

    public GearSituation() {
    }

    [DataMember(Index = 1)]
    public string GearSituationId { get; set; }

    [DataMember(Index = 2)]
    public List<string> SituationIds {
      get {
        return _situationIds;
      }
      set {
        __isset.situationIds = true;
        this._situationIds = value;
      }
    }

    /// <summary>
    /// Only GearSituationId is required. If it is missing, or arrives with a non-string type, the
    /// exception is thrown after the whole struct has been read.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_gearSituationId = false;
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
              GearSituationId = iprot.ReadString();
              isset_gearSituationId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.List) {
              {
                // Each list field read replaces the list. A count of 0 leaves an empty, non-null
                // list, while an absent field leaves SituationIds null.
                SituationIds = new List<string>();
                TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  string _elem3;
                  _elem3 = iprot.ReadString();
                  SituationIds.Add(_elem3);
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
      if (!isset_gearSituationId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("GearSituation");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "gearSituationId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(GearSituationId);
      oprot.WriteFieldEnd();
      // A null list is left out even when flagged, so Read gives it back as null rather than
      // empty.
      if (SituationIds != null && __isset.situationIds) {
        field.Name = "situationIds";
        field.Type = TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.String, SituationIds.Count));
          foreach (string _iter4 in SituationIds)
          {
            oprot.WriteString(_iter4);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("GearSituation(");
      __sb.Append(", GearSituationId: ");
      __sb.Append(GearSituationId);
      if (SituationIds != null && __isset.situationIds) {
        __sb.Append(", SituationIds: ");
        __sb.Append(SituationIds);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// A gear situation refers to its situations by id only.
    /// </summary>
    public void Setup(Data data) {
    }

  }
}
