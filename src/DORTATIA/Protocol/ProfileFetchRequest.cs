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
  /// Sent once the session exists, to fetch the player's whole profile and the config to use.
  /// </summary>
  #if(!SILVERLIGHT)
  [Serializable]
  #endif
  public class ProfileFetchRequest : TAbstractBase, TBase
  {
    public ProfileFetchRequest() {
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
        TProtocolUtil.Skip(iprot, field.Type);
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("ProfileFetchRequest");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("ProfileFetchRequest(");
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
#endif
