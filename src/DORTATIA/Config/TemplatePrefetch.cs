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
  /// A template asset to fetch ahead of showing a screen: the template's id and the asset bundle that holds it.
  /// </summary>
  [Serializable]
  public partial class TemplatePrefetch : TAbstractBase, TBase
  {
    private string _bundleId;

    /// <summary>
    /// Only BundleId is optional. TemplateId is required and has no flag.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool bundleId;
    }

    public TemplatePrefetch() {
    }

    [DataMember(Index = 1)]
    public string TemplateId { get; set; }

    [DataMember(Index = 2)]
    public string BundleId {
      get {
        return _bundleId;
      }
      set {
        __isset.bundleId = true;
        this._bundleId = value;
      }
    }

    public void Read (TProtocol iprot)
    {
      // TemplateId is required. Its absence throws INVALID_DATA after the struct end. Inside a
      // TemplatePrefab list, this also fails the enclosing read.
      bool isset_templateId = false;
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
              TemplateId = iprot.ReadString();
              isset_templateId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              // BundleId is optional. When field 2 is absent, the property stays null and its flag
              // stays false.
              BundleId = iprot.ReadString();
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
      if (!isset_templateId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("TemplatePrefetch");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "templateId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(TemplateId);
      oprot.WriteFieldEnd();
      // BundleId is written only when it was assigned and is non-null. An unset bundle round-trips
      // as absent.
      if (BundleId != null && __isset.bundleId) {
        field.Name = "bundleId";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(BundleId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("TemplatePrefetch(");
      __sb.Append(", TemplateId: ");
      __sb.Append(TemplateId);
      if (BundleId != null && __isset.bundleId) {
        __sb.Append(", BundleId: ");
        __sb.Append(BundleId);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
