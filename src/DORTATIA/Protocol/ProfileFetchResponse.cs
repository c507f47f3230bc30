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
  /// The player's whole profile, and the version and location of the config it goes with.
  /// </summary>
  #if(!SILVERLIGHT)
  [Serializable]
  #endif
  public class ProfileFetchResponse : TAbstractBase, TBase
  {
    public ProfileFetchResponse() {
    }

    public ProfileFetchResponse(DORTATIA.Profile.Player player, int configVersion, string configUrl) : this() {
      this.Player = player;
      this.ConfigVersion = configVersion;
      this.ConfigUrl = configUrl;
    }

    [DataMember(Index = 1)]
    public DORTATIA.Profile.Player Player { get; set; }

    [DataMember(Index = 2)]
    public int ConfigVersion { get; set; }

    /// <summary>
    /// Where to download the config; a relative url is taken against the server's.
    /// </summary>
    [DataMember(Index = 3)]
    public string ConfigUrl { get; set; }

    public void Read (TProtocol iprot)
    {
      bool isset_player = false;
      bool isset_configVersion = false;
      bool isset_configUrl = false;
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
            if (field.Type == TType.Struct) {
              Player = new DORTATIA.Profile.Player();
              Player.Read(iprot);
              isset_player = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              ConfigVersion = iprot.ReadI32();
              isset_configVersion = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              ConfigUrl = iprot.ReadString();
              isset_configUrl = true;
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
      if (!isset_player)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_configVersion)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_configUrl)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("ProfileFetchResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "player";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Player.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "configVersion";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(ConfigVersion);
      oprot.WriteFieldEnd();
      field.Name = "configUrl";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(ConfigUrl);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("ProfileFetchResponse(");
      __sb.Append(", Player: ");
      __sb.Append(Player== null ? "<null>" : Player.ToString());
      __sb.Append(", ConfigVersion: ");
      __sb.Append(ConfigVersion);
      __sb.Append(", ConfigUrl: ");
      __sb.Append(ConfigUrl);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
#endif
