#if (!SILVERLIGHT && !PocketPC)
using System;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Serialization;
using System.Xml.Schema;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Protocol.Auth
{
  /// <summary>
  /// Sent by the client to request authentication and authorization for a user.
  /// </summary>
  #if(!SILVERLIGHT)
  [Serializable]
  #endif
  public class AuthRequest : TAbstractBase, TBase
  {
    public AuthRequest() {
    }

    public AuthRequest(string dat, string gameId, string grantType) : this() {
      this.Dat = dat;
      this.GameId = gameId;
      this.GrantType = grantType;
    }

    /// <summary>
    /// The data needed to complete authorization.
    /// Depending on the grantType, this could contain the email and password, id/secret, etc
    /// </summary>
    [DataMember(Index = 1)]
    public string Dat { get; set; }

    /// <summary>
    /// Identifies the game on the platform as well as any special client, version, etc
    /// </summary>
    [DataMember(Index = 2)]
    public string GameId { get; set; }

    /// <summary>
    /// Determines how the authorization data is interpreted
    /// </summary>
    [DataMember(Index = 3)]
    public string GrantType { get; set; }

    public void Read (TProtocol iprot)
    {
      bool isset_dat = false;
      bool isset_gameId = false;
      bool isset_grantType = false;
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
              Dat = iprot.ReadString();
              isset_dat = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              GameId = iprot.ReadString();
              isset_gameId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              GrantType = iprot.ReadString();
              isset_grantType = true;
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
      if (!isset_dat)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_gameId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_grantType)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("AuthRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "dat";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Dat);
      oprot.WriteFieldEnd();
      field.Name = "gameId";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(GameId);
      oprot.WriteFieldEnd();
      field.Name = "grantType";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(GrantType);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("AuthRequest(");
      __sb.Append(", Dat: ");
      __sb.Append(this.Dat);
      __sb.Append(", GameId: ");
      __sb.Append(this.GameId);
      __sb.Append(", GrantType: ");
      __sb.Append(this.GrantType);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
#endif
