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
  /// What the share sheet links to.
  /// </summary>
  [Serializable]
  public partial class ShareSheetSettings : TAbstractBase, TBase
  {
    private string _url;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool url;
    }

    public ShareSheetSettings() {
    }

    [DataMember(Index = 1)]
    public string Url {
      get {
        return _url;
      }
      set {
        // Any assignment sets the flag, null included.
        __isset.url = true;
        this._url = value;
      }
    }

    /// <summary>
    /// url is optional. Read never clears state, so reading a stream without url into a used
    /// instance keeps the earlier Url and its flag.
    /// </summary>
    public void Read (TProtocol iprot)
    {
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
              Url = iprot.ReadString();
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
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("ShareSheetSettings");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Written only when non-null and assigned. Assigning null therefore omits the field, and a
      // reader sees it unset.
      if (Url != null && __isset.url) {
        field.Name = "url";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Url);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("ShareSheetSettings(");
      // Same rule as Write, so the text shows exactly what would be serialized.
      if (Url != null && __isset.url) {
        __sb.Append(", Url: ");
        __sb.Append(Url);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
