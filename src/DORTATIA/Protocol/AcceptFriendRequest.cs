#if (!SILVERLIGHT && !PocketPC)
using System;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Serialization;
using System.Xml.Schema;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Protocol
{
  /// <summary>
  /// A request to accept a friend request
  /// </summary>
  #if(!SILVERLIGHT)
  [Serializable]
  #endif
  public class AcceptFriendRequest : TAbstractBase, TBase
  {
    public AcceptFriendRequest() {
    }

    public AcceptFriendRequest(string gamerId) : this() {
      this.GamerId = gamerId;
    }

    /// <summary>
    /// The id of the gamer who requested to be my friend
    /// </summary>
    [DataMember(Index = 1)]
    public string GamerId { get; set; }

    public void Read (TProtocol iprot)
    {
      bool isset_gamerId = false;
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
              GamerId = iprot.ReadString();
              isset_gamerId = true;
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
      if (!isset_gamerId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("AcceptFriendRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "gamerId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(GamerId);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("AcceptFriendRequest(");
      __sb.Append(", GamerId: ");
      __sb.Append(this.GamerId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
#endif
