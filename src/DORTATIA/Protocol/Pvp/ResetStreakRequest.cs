using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Protocol.Pvp
{
  /// <summary>
  /// Tells pvp/resetstreak the activity's streak ran out, so its opponent is dropped.
  /// </summary>
  [Serializable]
  public class ResetStreakRequest : TAbstractBase, TBase
  {

    /// <summary>
    /// ActivityId starts out null, and Write writes it without a check, so it must be assigned
    /// before sending.
    /// </summary>
    public ResetStreakRequest() {
    }

    public ResetStreakRequest(string activityId) : this() {
      this.ActivityId = activityId;
    }

    [DataMember(Index = 1)]
    public string ActivityId { get; set; }

    /// <summary>
    /// Field 1 must be present as a string, or INVALID_DATA is thrown once the struct has been
    /// consumed. Unknown fields are skipped.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_activityId = false;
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
              ActivityId = iprot.ReadString();
              isset_activityId = true;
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
      if (!isset_activityId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// The single required field is always written, with no presence check.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("ResetStreakRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "activityId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(ActivityId);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("ResetStreakRequest(");
      __sb.Append("ActivityId: ");
      __sb.Append(ActivityId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
