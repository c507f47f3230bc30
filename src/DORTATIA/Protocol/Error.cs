using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Protocol
{
  /// <summary>
  /// The body of a failed request: why it failed and details for the player or the log.
  /// </summary>
  [Serializable]
  public partial class Error : TAbstractBase, TBase
  {
    private string _errorDetails;

    /// <summary>
    /// Records whether ErrorDetails was ever assigned. Write and ToString include the details only
    /// when this flag is set and the value is not null.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool errorDetails;
    }

    public Error() {
    }

    /// <summary>
    /// Has no set flag, so it is always written, even as its default when never assigned.
    /// </summary>
    [DataMember(Index = 1)]
    public ErrorReason ErrorReason { get; set; }

    [DataMember(Index = 2)]
    public string ErrorDetails {
      get {
        return _errorDetails;
      }
      set {
        // Any assignment sets the flag, even null. Write still leaves the field out then, because
        // it also checks for null.
        __isset.errorDetails = true;
        this._errorDetails = value;
      }
    }

    public void Read (TProtocol iprot)
    {
      // Field 1 is required. The check runs after ReadStructEnd, so the whole struct is consumed
      // first.
      bool isset_errorReason = false;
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
            // A field 1 of the wrong type is skipped, leaves this flag false, and so also ends in
            // the exception below.
            if (field.Type == TType.I32) {
              // The number is cast without checking it against the defined values, so an unknown
              // reason is kept as a bare number.
              ErrorReason = (ErrorReason)iprot.ReadI32();
              isset_errorReason = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              ErrorDetails = iprot.ReadString();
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
      if (!isset_errorReason)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Error");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "errorReason";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // Written unconditionally so that Read on the other side never throws for a missing field 1.
      oprot.WriteI32((int)ErrorReason);
      oprot.WriteFieldEnd();
      if (ErrorDetails != null && __isset.errorDetails) {
        field.Name = "errorDetails";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ErrorDetails);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Error(");
      __sb.Append(", ErrorReason: ");
      __sb.Append(ErrorReason);
      if (ErrorDetails != null && __isset.errorDetails) {
        __sb.Append(", ErrorDetails: ");
        __sb.Append(ErrorDetails);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
