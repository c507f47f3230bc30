using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class ForcedUpgrade : TAbstractBase, TBase
  {
    private string _localizedTitle;
    private string _localizedDetails;
    private string _localizedButtonText;

    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool localizedTitle;
      public bool localizedDetails;
      public bool localizedButtonText;
    }

    public ForcedUpgrade()
    {
    }

    public ForcedUpgrade(ClientPlatform clientPlatform, string minClientVersion, string minClientBuild, LocalizedString title, LocalizedString details, LocalizedString buttonText, string url, DateTimeUTC battleTime, DateTimeUTC globalTime) : this() {
      this.ClientPlatform = clientPlatform;
      this.MinClientVersion = minClientVersion;
      this.MinClientBuild = minClientBuild;
      this.Title = title;
      this.Details = details;
      this.ButtonText = buttonText;
      this.Url = url;
      this.BattleTime = battleTime;
      this.GlobalTime = globalTime;
    }


    [DataMember(Index = 1)]
    public ClientPlatform ClientPlatform { get; set; }

    [DataMember(Index = 10)]
    public string MinClientVersion { get; set; }

    [DataMember(Index = 11)]
    public string MinClientBuild { get; set; }

    [DataMember(Index = 20)]
    public string LocalizedTitle {
      get {
        return _localizedTitle;
      }
      set {
        __isset.localizedTitle = true;
        this._localizedTitle = value;
      }
    }

    [DataMember(Index = 21)]
    public string LocalizedDetails {
      get {
        return _localizedDetails;
      }
      set {
        __isset.localizedDetails = true;
        this._localizedDetails = value;
      }
    }

    [DataMember(Index = 22)]
    public string LocalizedButtonText {
      get {
        return _localizedButtonText;
      }
      set {
        __isset.localizedButtonText = true;
        this._localizedButtonText = value;
      }
    }

    [DataMember(Index = 23)]
    public LocalizedString Title { get; set; }

    [DataMember(Index = 24)]
    public LocalizedString Details { get; set; }

    [DataMember(Index = 25)]
    public LocalizedString ButtonText { get; set; }

    [DataMember(Index = 30)]
    public string Url { get; set; }

    [DataMember(Index = 50)]
    public DateTimeUTC BattleTime { get; set; }

    [DataMember(Index = 51)]
    public DateTimeUTC GlobalTime { get; set; }

    public void Read (TProtocol iprot)
    {
      TField field;
      iprot.ReadStructBegin();
      bool fieldClientPlatform = false;
      bool fieldMinClientVersion = false;
      bool fieldMinClientBuild = false;
      bool fieldTitle = false;
      bool fieldDetails = false;
      bool fieldButtonText = false;
      bool fieldUrl = false;
      bool fieldBattleTime = false;
      bool fieldGlobalTime = false;
      while (true) {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I32) {
              ClientPlatform = (ClientPlatform)iprot.ReadI32();
              fieldClientPlatform = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.String) {
              MinClientVersion = iprot.ReadString();
              fieldMinClientVersion = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.String) {
              MinClientBuild = iprot.ReadString();
              fieldMinClientBuild = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.String) {
              LocalizedTitle = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == TType.String) {
              LocalizedDetails = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 22:
            if (field.Type == TType.String) {
              LocalizedButtonText = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 23:
            if (field.Type == TType.Struct) {
              Title = new LocalizedString();
              Title.Read(iprot);
              fieldTitle = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 24:
            if (field.Type == TType.Struct) {
              Details = new LocalizedString();
              Details.Read(iprot);
              fieldDetails = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 25:
            if (field.Type == TType.Struct) {
              ButtonText = new LocalizedString();
              ButtonText.Read(iprot);
              fieldButtonText = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 30:
            if (field.Type == TType.String) {
              Url = iprot.ReadString();
              fieldUrl = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 50:
            if (field.Type == TType.Struct) {
              BattleTime = new DateTimeUTC();
              BattleTime.Read(iprot);
              fieldBattleTime = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 51:
            if (field.Type == TType.Struct) {
              GlobalTime = new DateTimeUTC();
              GlobalTime.Read(iprot);
              fieldGlobalTime = true;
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
      if (!fieldClientPlatform) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!fieldMinClientVersion) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!fieldMinClientBuild) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!fieldTitle) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!fieldDetails) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!fieldButtonText) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!fieldUrl) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!fieldBattleTime) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!fieldGlobalTime) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("ForcedUpgrade");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "clientPlatform";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)ClientPlatform);
      oprot.WriteFieldEnd();
      field.Name = "minClientVersion";
      field.Type = TType.String;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(MinClientVersion);
      oprot.WriteFieldEnd();
      field.Name = "minClientBuild";
      field.Type = TType.String;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(MinClientBuild);
      oprot.WriteFieldEnd();
      if (LocalizedTitle != null && __isset.localizedTitle) {
        field.Name = "localizedTitle";
        field.Type = TType.String;
        field.ID = 20;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(LocalizedTitle);
        oprot.WriteFieldEnd();
      }
      if (LocalizedDetails != null && __isset.localizedDetails) {
        field.Name = "localizedDetails";
        field.Type = TType.String;
        field.ID = 21;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(LocalizedDetails);
        oprot.WriteFieldEnd();
      }
      if (LocalizedButtonText != null && __isset.localizedButtonText) {
        field.Name = "localizedButtonText";
        field.Type = TType.String;
        field.ID = 22;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(LocalizedButtonText);
        oprot.WriteFieldEnd();
      }
      field.Name = "title";
      field.Type = TType.Struct;
      field.ID = 23;
      oprot.WriteFieldBegin(field);
      Title.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "details";
      field.Type = TType.Struct;
      field.ID = 24;
      oprot.WriteFieldBegin(field);
      Details.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "buttonText";
      field.Type = TType.Struct;
      field.ID = 25;
      oprot.WriteFieldBegin(field);
      ButtonText.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "url";
      field.Type = TType.String;
      field.ID = 30;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Url);
      oprot.WriteFieldEnd();
      field.Name = "battleTime";
      field.Type = TType.Struct;
      field.ID = 50;
      oprot.WriteFieldBegin(field);
      BattleTime.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "globalTime";
      field.Type = TType.Struct;
      field.ID = 51;
      oprot.WriteFieldBegin(field);
      GlobalTime.Write(oprot);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("ForcedUpgrade(");
      __sb.Append(", ClientPlatform: ");
      __sb.Append(ClientPlatform);
      __sb.Append(", MinClientVersion: ");
      __sb.Append(MinClientVersion);
      __sb.Append(", MinClientBuild: ");
      __sb.Append(MinClientBuild);
      if (LocalizedTitle != null && __isset.localizedTitle) {
        __sb.Append(", LocalizedTitle: ");
        __sb.Append(LocalizedTitle);
      }
      if (LocalizedDetails != null && __isset.localizedDetails) {
        __sb.Append(", LocalizedDetails: ");
        __sb.Append(LocalizedDetails);
      }
      if (LocalizedButtonText != null && __isset.localizedButtonText) {
        __sb.Append(", LocalizedButtonText: ");
        __sb.Append(LocalizedButtonText);
      }
      __sb.Append(", Title: ");
      __sb.Append(Title== null ? "<null>" : Title.ToString());
      __sb.Append(", Details: ");
      __sb.Append(Details== null ? "<null>" : Details.ToString());
      __sb.Append(", ButtonText: ");
      __sb.Append(ButtonText== null ? "<null>" : ButtonText.ToString());
      __sb.Append(", Url: ");
      __sb.Append(Url);
      __sb.Append(", BattleTime: ");
      __sb.Append(BattleTime== null ? "<null>" : BattleTime.ToString());
      __sb.Append(", GlobalTime: ");
      __sb.Append(GlobalTime== null ? "<null>" : GlobalTime.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
