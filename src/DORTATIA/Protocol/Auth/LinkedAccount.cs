using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Protocol.Auth
{
  /// <summary>
  /// An outside account (e.g. a platform game service) linked to the player.
  /// </summary>
  [Serializable]
  public partial class LinkedAccount : TAbstractBase, TBase
  {

    public LinkedAccount() {
    }

    [DataMember(Index = 1)]
    public LinkedAccountType Type { get; set; }

    [DataMember(Index = 2)]
    public string AccountId { get; set; }

    /// <summary>
    /// Both fields are required: Read throws INVALID_DATA after the struct ends if either one never
    /// arrived with its expected wire type.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_type = false;
      bool isset_accountId = false;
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
              // The int is cast without a range check, so a value not declared in
              // LinkedAccountType is kept as it is.
              Type = (LinkedAccountType)iprot.ReadI32();
              isset_type = true;
            } else { 
              // A known ID with the wrong wire type is skipped, not converted, so that field still
              // counts as missing.
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              AccountId = iprot.ReadString();
              isset_accountId = true;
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
      if (!isset_type)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_accountId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Both fields are always written, with no presence check, to match Read's rule that both must
    /// be present.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("LinkedAccount");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "type";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Type);
      oprot.WriteFieldEnd();
      field.Name = "accountId";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(AccountId);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("LinkedAccount(");
      __sb.Append(", Type: ");
      __sb.Append(Type);
      __sb.Append(", AccountId: ");
      __sb.Append(AccountId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
