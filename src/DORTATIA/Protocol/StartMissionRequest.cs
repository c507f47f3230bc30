using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Protocol
{
  /// <summary>
  /// Sent to ProtocolConstants.StartMissionUrl to start a story mission; answered by
  /// StartMissionResponse with the mission's waves.
  /// </summary>
  [Serializable]
  public partial class StartMissionRequest : TAbstractBase, TBase {

    public StartMissionRequest()
    {
    }

    public StartMissionRequest(string missionId) : this() {
      this.MissionId = missionId;
    }

    public string MissionId { get; set; }

    public void Read (TProtocol iprot)
    {
      bool isset_missionId = false;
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
            if (field.Type == TType.String)
            {
              MissionId = iprot.ReadString();
              isset_missionId = true;
            }
            else
            { 
              // A field 1 that is not a string is skipped and does not count as set.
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
      // MissionId is required: a struct with no string field 1 throws INVALID_DATA once its stop
      // marker is read.
      if (!isset_missionId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("StartMissionRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "missionId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // Written with no null check, so set MissionId before writing.
      oprot.WriteString(MissionId);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("StartMissionRequest(");
      __sb.Append(", MissionId: ");
      __sb.Append(MissionId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
