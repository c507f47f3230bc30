/*
 * Holds an identifier, a VIP level, a list of template IDs and an optional list of nested
 * TemplatePrefetch structs, and converts them to and from a Thrift protocol. Read requires the
 * identifier, the level and the template ID list. The prefetch list is optional and is tracked by
 * the __isset flag its setter raises. Write emits each list as a header with element type and
 * count, followed by each element, and skips the optional list when it is null or was never
 * assigned.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using System.Runtime.Serialization;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
  [Serializable]
  public class VipBenefitDisplay : TAbstractBase, TBase
  {

    public VipBenefitDisplay() {
    }

    /// <summary>
    /// Leaves TemplatePrefetch unassigned, so Write omits field 11 until the property is set.
    /// </summary>
    public VipBenefitDisplay(string vipBenefitDisplayId, int vipLevel, List<string> templateIds) : this() {
      this.VipBenefitDisplayId = vipBenefitDisplayId;
      this.VipLevel = vipLevel;
      this.TemplateIds = templateIds;
    }

    [DataMember(Index = 1)]
    public string VipBenefitDisplayId { get; set; }

    [DataMember(Index = 2)]
    public int VipLevel { get; set; }

    /// <summary>
    /// Required; Write reads its Count, so it must be non-null, while an empty list is valid and
    /// goes out as a header with count 0.
    /// </summary>
    [DataMember(Index = 10)]
    public List<string> TemplateIds { get; set; }

    /// <summary>
    /// Assigning through the setter marks the list as present for Write and ToString; the flag is
    /// never cleared afterwards.
    /// </summary>
    private List<TemplatePrefetch> _templatePrefetch;
    [DataMember(Index = 11)]
    public List<TemplatePrefetch> TemplatePrefetch
    {
      get {
        return _templatePrefetch;
      }
      set {
        __isset.templatePrefetch = true;
        this._templatePrefetch = value;
      }
    }


    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool templatePrefetch;
    }

    public void Read (TProtocol iprot)
    {
      bool isset_vipBenefitDisplayId = false;
      bool isset_vipLevel = false;
      bool isset_templateIds = false;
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
              VipBenefitDisplayId = iprot.ReadString();
              isset_vipBenefitDisplayId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              VipLevel = iprot.ReadI32();
              isset_vipLevel = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.List) {
              {
                // A new list replaces any earlier one, and exactly as many strings are read as the
                // list header's count states; for example, a count of 3 yields three ReadString
                // calls.
                TemplateIds = new List<string>();
                TList _list30 = iprot.ReadListBegin();
                for( int _i31 = 0; _i31 < _list30.Count; ++_i31)
                {
                  string _elem32 = null;
                  _elem32 = iprot.ReadString();
                  TemplateIds.Add(_elem32);
                }
                iprot.ReadListEnd();
              }
              isset_templateIds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.List) {
              {
                // Assigning through the property setter here also raises __isset.templatePrefetch;
                // each element is a fresh TemplatePrefetch that reads its own fields from the
                // stream.
                TemplatePrefetch = new List<TemplatePrefetch>();
                TList _list33 = iprot.ReadListBegin();
                for( int _i34 = 0; _i34 < _list33.Count; ++_i34)
                {
                  TemplatePrefetch _elem35 = new TemplatePrefetch();
                  _elem35.Read(iprot);
                  TemplatePrefetch.Add(_elem35);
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
      // These checks run after the struct is fully consumed; TemplatePrefetch has no check, so a
      // stream without field 11 still reads successfully.
      if (!isset_vipBenefitDisplayId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_vipLevel)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_templateIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("VipBenefitDisplay");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "vipBenefitDisplayId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(VipBenefitDisplayId);
      oprot.WriteFieldEnd();
      field.Name = "vipLevel";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(VipLevel);
      oprot.WriteFieldEnd();
      field.Name = "templateIds";
      field.Type = TType.List;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      {
        // Example: TemplateIds holding "a" and "b" writes a header with element type String and
        // count 2, then the two strings.
        oprot.WriteListBegin(new TList(TType.String, TemplateIds.Count));
        foreach (string _iter36 in TemplateIds)
        {
          oprot.WriteString(_iter36);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      if (TemplatePrefetch != null && __isset.templatePrefetch) {
        field.Name = "templatePrefetch";
        field.Type = TType.List;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, TemplatePrefetch.Count));
          foreach (TemplatePrefetch _iter37 in TemplatePrefetch)
          {
            _iter37.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("VipBenefitDisplay(");
      __sb.Append(", VipBenefitDisplayId: ");
      __sb.Append(VipBenefitDisplayId);
      __sb.Append(", VipLevel: ");
      __sb.Append(VipLevel);
      __sb.Append(", TemplateIds: ");
      // The list is appended as one object through its own ToString, rather than element by
      // element.
      __sb.Append(TemplateIds);
      if (TemplatePrefetch != null && __isset.templatePrefetch) {
        __sb.Append(", TemplatePrefetch: ");
        __sb.Append(TemplatePrefetch);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
