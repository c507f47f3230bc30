/*
 * Describes a VIP modal prefab and serializes it over a Thrift protocol. It has an id, an asset
 * id, a list of template ids and an optional list of TemplatePrefetch entries. The three required
 * fields follow a read, check and throw pattern: Read skips mismatched or unknown fields and
 * throws INVALID_DATA if any required field is missing. The optional list is tracked by the
 * __isset struct, which the TemplatePrefetch setter turns on. Write and ToString include that list
 * only when the flag is on and the list is non-null. Nested entries are read and written through
 * each TemplatePrefetch's own Read and Write.
 */
namespace DORTATIA.Config
{
  /**
   * Vip prefab representing the vip modal
   */
  [System.Serializable]
  public class VipPrefab : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase {
    public VipPrefab() {
    }

    public VipPrefab(string vipPrefabId, string assetId, System.Collections.Generic.List<string> templateIds) : this() {
      this.VipPrefabId = vipPrefabId;
      this.AssetId = assetId;
      this.TemplateIds = templateIds;
    }

    [DataMemberAttribute(Index=1)]
    public string VipPrefabId { get; set; }

    [DataMemberAttribute(Index=10)]
    public string AssetId { get; set; }

    [DataMemberAttribute(Index=11)]
    public System.Collections.Generic.List<string> TemplateIds { get; set; }

    /// <summary>
    /// Backing field for the optional list. It is kept separate so the setter can record presence
    /// in __isset.
    /// </summary>
    private System.Collections.Generic.List<TemplatePrefetch> _templatePrefetch;

    [DataMemberAttribute(Index=12)]
    public System.Collections.Generic.List<TemplatePrefetch> TemplatePrefetch {
      get {
        return _templatePrefetch;
      }
      // Any assignment marks the field present, even assigning null. Write still omits a null list
      // because it also tests for null. Nothing in this class clears the flag again.
      set {
        __isset.templatePrefetch = true;
        this._templatePrefetch = value;
      }
    }


    /// <summary>
    /// Presence flags for optional fields only; the required fields need none because Read insists
    /// on them. The default is all false, so a new VipPrefab writes no templatePrefetch field.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool templatePrefetch;
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      bool isset_vipPrefabId = false;
      bool isset_assetId = false;
      bool isset_templateIds = false;
      Thrift.Protocol.TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.String) {
              VipPrefabId = iprot.ReadString();
              isset_vipPrefabId = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.String) {
              AssetId = iprot.ReadString();
              isset_assetId = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Each time field 11 appears it starts a new list, so a repeated field keeps only
                // its last contents.
                TemplateIds = new System.Collections.Generic.List<string>();
                Thrift.Protocol.TList _list4 = iprot.ReadListBegin();
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  string _elem6;
                  _elem6 = iprot.ReadString();
                  TemplateIds.Add(_elem6);
                }
                iprot.ReadListEnd();
              }
              isset_templateIds = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Assigning through the property rather than the backing field sets
                // __isset.templatePrefetch, so a list read from the wire is written out again
                // later. A list with a count of zero still counts as present.
                TemplatePrefetch = new System.Collections.Generic.List<TemplatePrefetch>();
                Thrift.Protocol.TList _list7 = iprot.ReadListBegin();
                for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
                {
                  TemplatePrefetch _elem9;
                  // Each element is a new TemplatePrefetch that consumes its own bytes through its
                  // Read before being added. The loop only counts elements.
                  _elem9 = new TemplatePrefetch();
                  _elem9.Read(iprot);
                  TemplatePrefetch.Add(_elem9);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // Field 12 has no check here. If it is absent, Read leaves TemplatePrefetch and its flag as
      // they were, so an instance read twice can keep a list from the earlier read.
      if (!isset_vipPrefabId)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_assetId)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_templateIds)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("VipPrefab");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      field.Name = "vipPrefabId";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(VipPrefabId);
      oprot.WriteFieldEnd();
      field.Name = "assetId";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(AssetId);
      oprot.WriteFieldEnd();
      field.Name = "templateIds";
      field.Type = Thrift.Protocol.TType.List;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.String, TemplateIds.Count));
        foreach (string _iter10 in TemplateIds)
        {
          oprot.WriteString(_iter10);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      // The null test guards the Count and foreach below, because the setter marks presence even
      // when assigning null.
      if (TemplatePrefetch != null && __isset.templatePrefetch) {
        field.Name = "templatePrefetch";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        {
          // The list header declares Struct elements and their count. Each element then writes
          // itself through its own Write.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, TemplatePrefetch.Count));
          foreach (TemplatePrefetch _iter11 in TemplatePrefetch)
          {
            _iter11.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("VipPrefab(");
      __sb.Append(", VipPrefabId: ");
      __sb.Append(VipPrefabId);
      __sb.Append(", AssetId: ");
      __sb.Append(AssetId);
      __sb.Append(", TemplateIds: ");
      __sb.Append(TemplateIds);
      // Uses the same condition as Write, so the text shows TemplatePrefetch exactly when it would
      // be serialized.
      if (TemplatePrefetch != null && __isset.templatePrefetch) {
        __sb.Append(", TemplatePrefetch: ");
        __sb.Append(TemplatePrefetch);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
