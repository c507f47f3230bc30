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
  /// Where asset bundles are downloaded from, per platform.
  /// </summary>
  [Serializable]
  public partial class BundlePaths : TAbstractBase, TBase
  {
    private string _ios;
    private string _android;

    /// <summary>
    /// Both paths are optional; a platform left unset has no path.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool ios;
      public bool android;
    }

    public BundlePaths() {
    }

    [DataMember(Index = 1)]
    public string Ios {
      get {
        return _ios;
      }
      set {
        __isset.ios = true;
        this._ios = value;
      }
    }

    [DataMember(Index = 2)]
    public string Android {
      get {
        return _android;
      }
      set {
        __isset.android = true;
        this._android = value;
      }
    }

    public void Read (TProtocol iprot)
    {
      // No field is required, so an empty struct reads without error.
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
              // The setter marks the path as set even when the value read is empty.
              Ios = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              Android = iprot.ReadString();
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
      TStruct struc = new TStruct("BundlePaths");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // A path set to null counts as set but is not written, so it reads back as unset.
      if (Ios != null && __isset.ios) {
        field.Name = "ios";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Ios);
        oprot.WriteFieldEnd();
      }
      if (Android != null && __isset.android) {
        field.Name = "android";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Android);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      // With only Ios set this gives "BundlePaths(, Ios: x)"; with neither set, "BundlePaths()".
      StringBuilder __sb = new StringBuilder("BundlePaths(");
      if (Ios != null && __isset.ios) {
        __sb.Append(", Ios: ");
        __sb.Append(Ios);
      }
      if (Android != null && __isset.android) {
        __sb.Append(", Android: ");
        __sb.Append(Android);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
