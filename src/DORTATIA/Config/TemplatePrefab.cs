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
  /// A template prefab: its asset and the templates to fetch with it.
  /// </summary>
  [Serializable]
  public partial class TemplatePrefab : TAbstractBase, TBase
  {
    private List<string> _templateIds;
    private List<TemplatePrefetch> _templatePrefetch;

    /// <summary>
    /// Flags for the two optional lists. The two ids are required and have no flag.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool templateIds;
      public bool templatePrefetch;
    }

    public TemplatePrefab() {
    }

    [DataMember(Index = 1)]
    public string TemplatePrefabId { get; set; }

    [DataMember(Index = 2)]
    public string AssetId { get; set; }

    [DataMember(Index = 3)]
    public List<string> TemplateIds {
      get {
        return _templateIds;
      }
      set {
        __isset.templateIds = true;
        this._templateIds = value;
      }
    }

    [DataMember(Index = 4)]
    public List<TemplatePrefetch> TemplatePrefetch {
      get {
        return _templatePrefetch;
      }
      set {
        __isset.templatePrefetch = true;
        this._templatePrefetch = value;
      }
    }

    public void Read (TProtocol iprot)
    {
      // Both ids are required. They are checked only after ReadStructEnd, so a missing one throws
      // once the whole struct, lists included, has been consumed.
      bool isset_templatePrefabId = false;
      bool isset_assetId = false;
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
              TemplatePrefabId = iprot.ReadString();
              isset_templatePrefabId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              AssetId = iprot.ReadString();
              isset_assetId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.List) {
              {
                // A fresh list replaces any earlier one. If field 3 appears twice, only the last
                // occurrence's elements are kept.
                TemplateIds = new List<string>();
                TList _list1 = iprot.ReadListBegin();
                // The loop count comes from the list header. A count of zero gives an empty list
                // that is still flagged set, and it is written back as an empty list, not left
                // out.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  string _elem3;
                  _elem3 = iprot.ReadString();
                  TemplateIds.Add(_elem3);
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
                TemplatePrefetch = new List<TemplatePrefetch>();
                TList _list4 = iprot.ReadListBegin();
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  TemplatePrefetch _elem6;
                  _elem6 = new TemplatePrefetch();
                  // Each element runs the full TemplatePrefetch.Read. An element without its
                  // TemplateId throws there and aborts this whole read.
                  _elem6.Read(iprot);
                  TemplatePrefetch.Add(_elem6);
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
      if (!isset_templatePrefabId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_assetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("TemplatePrefab");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "templatePrefabId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(TemplatePrefabId);
      oprot.WriteFieldEnd();
      field.Name = "assetId";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(AssetId);
      oprot.WriteFieldEnd();
      // A list that was assigned null is left out. An empty list is written with count 0.
      if (TemplateIds != null && __isset.templateIds) {
        field.Name = "templateIds";
        field.Type = TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          // The header count is taken before the elements are written. The list must not change
          // between the two, or the count and the elements disagree.
          oprot.WriteListBegin(new TList(TType.String, TemplateIds.Count));
          foreach (string _iter7 in TemplateIds)
          {
            oprot.WriteString(_iter7);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (TemplatePrefetch != null && __isset.templatePrefetch) {
        field.Name = "templatePrefetch";
        field.Type = TType.List;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, TemplatePrefetch.Count));
          foreach (TemplatePrefetch _iter8 in TemplatePrefetch)
          {
            _iter8.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("TemplatePrefab(");
      __sb.Append(", TemplatePrefabId: ");
      __sb.Append(TemplatePrefabId);
      __sb.Append(", AssetId: ");
      __sb.Append(AssetId);
      if (TemplateIds != null && __isset.templateIds) {
        __sb.Append(", TemplateIds: ");
        __sb.Append(TemplateIds);
      }
      if (TemplatePrefetch != null && __isset.templatePrefetch) {
        __sb.Append(", TemplatePrefetch: ");
        __sb.Append(TemplatePrefetch);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
