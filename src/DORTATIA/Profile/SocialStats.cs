#if (!SILVERLIGHT && !PocketPC)
using System;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Serialization;
using System.Xml.Schema;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Profile
{
  /// <summary>
  /// Social Stats that are tied directly to the core game experience.
  /// This falls in contrast to social stats that are purely meta game (think
  /// of the friends highscores which is a social stat, but has nothing 
  /// to do directly with playing the core game mechanic)
  /// </summary>
  #if(!SILVERLIGHT)
  [Serializable]
  #endif
  public class SocialStats : TAbstractBase, TBase
  {
    public SocialStats() {
    }

    public SocialStats(int friendsHighWatermark) : this() {
      this.FriendsHighWatermark = friendsHighWatermark;
    }

    [DataMember(Index = 1)]
    public int FriendsHighWatermark { get; set; }

    public void Read (TProtocol iprot)
    {
      bool isset_friendsHighWatermark = false;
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
            if (field.Type == TType.I32) {
              FriendsHighWatermark = iprot.ReadI32();
              isset_friendsHighWatermark = true;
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
      if (!isset_friendsHighWatermark)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("SocialStats");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "friendsHighWatermark";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(FriendsHighWatermark);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("SocialStats(");
      __sb.Append(", FriendsHighWatermark: ");
      __sb.Append(this.FriendsHighWatermark);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
#endif
