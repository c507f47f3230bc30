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
  /// Limits on how often popup messages are shown.
  /// </summary>
  [Serializable]
  public partial class PopupMessageSettings : TAbstractBase, TBase
  {
    /// <summary>
    /// Defaults to 0. Read leaves it at 0 when the field is absent, and Write then omits it because
    /// the flag stays false.
    /// </summary>
    private int _maxPerSession;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool maxPerSession;
    }

    public PopupMessageSettings() {
    }

    [DataMember(Index = 1)]
    public int MaxPerSession {
      get {
        return _maxPerSession;
      }
      set {
        __isset.maxPerSession = true;
        this._maxPerSession = value;
      }
    }

    /// <summary>
    /// This struct has no required field, so an empty struct reads without error.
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
            if (field.Type == TType.I32) {
              MaxPerSession = iprot.ReadI32();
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
      TStruct struc = new TStruct("PopupMessageSettings");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Only the flag is tested, since an int cannot be null. An explicit 0 that was assigned is
      // still written.
      if (__isset.maxPerSession) {
        field.Name = "maxPerSession";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MaxPerSession);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("PopupMessageSettings(");
      // Shows the value only when it was assigned or read.
      if (__isset.maxPerSession) {
        __sb.Append(", MaxPerSession: ");
        __sb.Append(MaxPerSession);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
