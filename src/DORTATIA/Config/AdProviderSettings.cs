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
  /// One ad provider the client may use.
  /// </summary>
  [Serializable]
  public partial class AdProviderSettings : TAbstractBase, TBase
  {
    private bool _enabled;

    /// <summary>
    /// Tracks whether optional fields were given; one never set is left out of Write and ToString.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool enabled;
    }

    public AdProviderSettings() {
    }

    [DataMember(Index = 1)]
    public string ProviderId { get; set; }

    [DataMember(Index = 2)]
    public bool Enabled {
      get {
        return _enabled;
      }
      set {
        // Setting false still counts as set, so false is written.
        __isset.enabled = true;
        this._enabled = value;
      }
    }

    public void Read (TProtocol iprot)
    {
      // ProviderId is required; a struct without it fails after being read in full.
      bool isset_providerId = false;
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
              ProviderId = iprot.ReadString();
              isset_providerId = true;
            } else { 
              // A known id with an unexpected type is skipped, leaving the property as it was.
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Bool) {
              Enabled = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // Unknown ids are skipped, so structs with newer fields still read.
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      if (!isset_providerId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("AdProviderSettings");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "providerId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // Always written, since the field is required.
      oprot.WriteString(ProviderId);
      oprot.WriteFieldEnd();
      if (__isset.enabled) {
        field.Name = "enabled";
        field.Type = TType.Bool;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Enabled);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("AdProviderSettings(");
      // The result reads "AdProviderSettings(, ProviderId: x, Enabled: True)"; the leading comma
      // belongs to the format.
      __sb.Append(", ProviderId: ");
      __sb.Append(ProviderId);
      if (__isset.enabled) {
        __sb.Append(", Enabled: ");
        __sb.Append(Enabled);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
