#if (!SILVERLIGHT && !PocketPC)
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Serialization;
using System.Xml.Schema;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Protocol.Auth
{
  /// <summary>
  /// Response given after a user has been authenticated and authorized
  /// </summary>
  #if(!SILVERLIGHT)
  [Serializable]
  #endif
  public class AuthResponse : TAbstractBase, TBase
  {
    private List<LinkedAccount> _linkedAccounts;

    public Isset __isset;

    public AuthResponse() {
    }

    public AuthResponse(string sessionToken, string gamerId, long expires) : this() {
      this.SessionToken = sessionToken;
      this.GamerId = gamerId;
      this.Expires = expires;
    }

    /// <summary>
    /// The user's session token to be used to make calls into the API
    /// </summary>
    [DataMember(Index = 1)]
    public string SessionToken { get; set; }

    /// <summary>
    /// The unique 128bit identifier for the user
    /// </summary>
    [DataMember(Index = 2)]
    public string GamerId { get; set; }

    /// <summary>
    /// When the session Expires
    /// </summary>
    [DataMember(Index = 3)]
    public long Expires { get; set; }

    /// <summary>
    /// Linked accounts are game managed external identities that can be
    /// used to look up a DORTATIA account.
    /// </summary>
    [DataMember(Index = 10)]
    public List<LinkedAccount> LinkedAccounts
    {
      get
      {
        return _linkedAccounts;
      }
      set
      {
        __isset.linkedAccounts = true;
        this._linkedAccounts = value;
      }
    }

    public void Read (TProtocol iprot)
    {
      bool isset_sessionToken = false;
      bool isset_gamerId = false;
      bool isset_expires = false;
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
              SessionToken = iprot.ReadString();
              isset_sessionToken = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              GamerId = iprot.ReadString();
              isset_gamerId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I64) {
              Expires = iprot.ReadI64();
              isset_expires = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.List) {
              {
                LinkedAccounts = new List<LinkedAccount>();
                TList _list51 = iprot.ReadListBegin();
                for( int _i52 = 0; _i52 < _list51.Count; ++_i52)
                {
                  LinkedAccount _elem53 = new LinkedAccount();
                  _elem53.Read(iprot);
                  LinkedAccounts.Add(_elem53);
                }
                iprot.ReadListEnd();
              }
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
      if (!isset_sessionToken)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_gamerId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_expires)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("AuthResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "sessionToken";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(SessionToken);
      oprot.WriteFieldEnd();
      field.Name = "gamerId";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(GamerId);
      oprot.WriteFieldEnd();
      field.Name = "expires";
      field.Type = TType.I64;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Expires);
      oprot.WriteFieldEnd();
      if (LinkedAccounts != null && __isset.linkedAccounts) {
        field.Name = "linkedAccounts";
        field.Type = TType.List;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, LinkedAccounts.Count));
          foreach (LinkedAccount _iter54 in LinkedAccounts)
          {
            _iter54.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("AuthResponse(");
      __sb.Append(", SessionToken: ");
      __sb.Append(this.SessionToken);
      __sb.Append(", GamerId: ");
      __sb.Append(this.GamerId);
      __sb.Append(", Expires: ");
      __sb.Append(this.Expires);
      if (LinkedAccounts != null && __isset.linkedAccounts) {
        __sb.Append(", LinkedAccounts: ");
        __sb.Append(this.LinkedAccounts);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

    #if(!SILVERLIGHT)
    [Serializable]
    #endif
    public struct Isset {
      public bool linkedAccounts;
    }

  }

}
#endif
