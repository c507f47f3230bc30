using System;
using System.Text;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Protocol
{
  /// <summary>
  /// Tells the server a hint (a user prompt or tutorial tip) has been shown, so it is not shown
  /// again.
  /// </summary>
  [Serializable]
  public class ShownHintRequest : TAbstractBase, TBase
  {

    public ShownHintRequest() {
    }

    public ShownHintRequest(string hintId) : this() {
      this.HintId = hintId;
    }

    [DataMember(Index = 1)]
    public string HintId { get; set; }

    public void Read (TProtocol iprot)
    {
      bool isset_hintId = false;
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
              HintId = iprot.ReadString();
              isset_hintId = true;
            } else { 
              // A field 1 of another type is skipped and does not count as set, so the read then
              // fails below.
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
      // HintId is required: a struct that reached its stop marker without a string field 1 throws
      // INVALID_DATA.
      if (!isset_hintId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("ShownHintRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "hintId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // Written with no null check, unlike the optional fields of other requests, so set HintId
      // before writing.
      oprot.WriteString(HintId);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("ShownHintRequest(");
      __sb.Append("HintId: ");
      __sb.Append(HintId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
