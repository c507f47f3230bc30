#if (!SILVERLIGHT && !PocketPC)
using System;
using System.Text;
using System.Xml.Serialization;
using System.Xml.Schema;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Protocol
{
  /// <summary>
  /// The response to accepting a friend request
  /// </summary>
  #if(!SILVERLIGHT)
  [Serializable]
  #endif
  public class AcceptFriendResponse : TAbstractBase, TBase
  {
    public AcceptFriendResponse() {
    }

    public void Read (TProtocol iprot)
    {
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
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("AcceptFriendResponse");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("AcceptFriendResponse(");
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
#endif
