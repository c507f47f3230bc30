using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Protocol.POW {
  /// <summary>
  /// The team died; whether a video continue was offered.
  /// </summary>
  [Serializable]
  public class PlayerDeath : TAbstractBase, TBase
  {

    public PlayerDeath() {
    }

    /// <summary>
    /// This is the only field, and it is required.
    /// </summary>
    public PlayerDeath(bool videoAvailable) : this() {
      this.VideoAvailable = videoAvailable;
    }

    [DataMember(Index = 1)]
    public bool VideoAvailable { get; set; }

    /// <summary>
    /// A struct without field 1 is rejected rather than read as false, so false has to be sent
    /// explicitly.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_videoAvailable = false;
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
            if (field.Type == TType.Bool) {
              // A bool arriving under another wire type is skipped, and that leads to the
              // INVALID_DATA below.
              VideoAvailable = iprot.ReadBool();
              isset_videoAvailable = true;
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
      if (!isset_videoAvailable)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// The bool is always written, false included, so that the peer's required check passes.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("PlayerDeath");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "videoAvailable";
      field.Type = TType.Bool;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(VideoAvailable);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("PlayerDeath(");
      __sb.Append(", VideoAvailable: ");
      __sb.Append(VideoAvailable);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
