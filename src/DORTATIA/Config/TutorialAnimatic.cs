using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{

#if !(NETFX_CORE && WINDOWS_PHONE)
  [Serializable]
#endif
  public class TutorialAnimatic : IConfigSetup, System.IComparable<TutorialAnimatic>, TBase
  {
    private string _localizedTitleText;
    private string _localizedBodyText;
    private string _localizedListText;

    public TutorialAnimatic()
    {
    }

    public TutorialAnimatic(string animaticId, string groupId, string assetId, LocalizedString titleText, LocalizedString bodyText, LocalizedString listText, string animation) : this()
    {
      this.AnimaticId = animaticId;
      this.GroupId = groupId;
      this.AssetId = assetId;
      this.TitleText = titleText;
      this.BodyText = bodyText;
      this.ListText = listText;
      this.Animation = animation;
    }

    public int CompareTo(TutorialAnimatic obj)
    {
      return this.AnimaticId.CompareTo(obj.AnimaticId);
    }

    public void Setup(Data data)
    {
      if (!data.TutorialAnimaticGroups.ContainsKey(GroupId))
      {
        data.TutorialAnimaticGroups[GroupId] = new List<TutorialAnimatic>();
      }
      data.TutorialAnimaticGroups[GroupId].AddSorted(this);
    }

    [DataMember(Index = 1)]
    public string AnimaticId { get; set; }

    [DataMember(Index = 2)]
    public string GroupId { get; set; }

    [DataMember(Index = 10)]
    public string AssetId { get; set; }

    [DataMember(Index = 11)]
    public string LocalizedTitleText
    {
        get
        {
            return this._localizedTitleText;
        }
        set
        {
            __isset.localizedTitleText = true;
            this._localizedTitleText = value;
        }
    }

    [DataMember(Index = 15)]
    public LocalizedString TitleText { get; set; }

    [DataMember(Index = 12)]
    public string LocalizedBodyText
    {
        get
        {
            return this._localizedBodyText;
        }
        set
        {
            __isset.localizedBodyText = true;
            this._localizedBodyText = value;
        }
    }

    [DataMember(Index = 16)]
    public LocalizedString BodyText { get; set; }

    [DataMember(Index = 13)]
    public string LocalizedListText
    {
        get
        {
            return this._localizedListText;
        }
        set
        {
            __isset.localizedListText = true;
            this._localizedListText = value;
        }
    }

    [DataMember(Index = 17)]
    public LocalizedString ListText { get; set; }

    [DataMember(Index = 14)]
    public string Animation { get; set; }

    public Isset __isset;
#if !(NETFX_CORE && WINDOWS_PHONE)
    [Serializable]
#endif
    public struct Isset {
      public bool localizedTitleText;
      public bool localizedBodyText;
      public bool localizedListText;
    }

    public void Read (TProtocol iprot)
    {
      bool isset_animaticId = false;
      bool isset_groupId = false;
      bool isset_assetId = false;
      bool isset_titleText = false;
      bool isset_bodyText = false;
      bool isset_listText = false;
      bool isset_animation = false;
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
              AnimaticId = iprot.ReadString();
              isset_animaticId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              GroupId = iprot.ReadString();
              isset_groupId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.String) {
              AssetId = iprot.ReadString();
              isset_assetId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.String) {
              LocalizedTitleText = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.Struct) {
              TitleText = new LocalizedString();
              TitleText.Read(iprot);
              isset_titleText = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.String) {
              LocalizedBodyText = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == TType.Struct) {
              BodyText = new LocalizedString();
              BodyText.Read(iprot);
              isset_bodyText = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.String) {
              LocalizedListText = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == TType.Struct) {
              ListText = new LocalizedString();
              ListText.Read(iprot);
              isset_listText = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.String) {
              Animation = iprot.ReadString();
              isset_animation = true;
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
      if (!isset_animaticId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_groupId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_assetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_titleText)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_bodyText)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_listText)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_animation)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("TutorialAnimatic");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "animaticId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(AnimaticId);
      oprot.WriteFieldEnd();
      field.Name = "groupId";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(GroupId);
      oprot.WriteFieldEnd();
      field.Name = "assetId";
      field.Type = TType.String;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(AssetId);
      oprot.WriteFieldEnd();
      if (LocalizedTitleText != null && __isset.localizedTitleText) {
        field.Name = "localizedTitleText";
        field.Type = TType.String;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(LocalizedTitleText);
        oprot.WriteFieldEnd();
      }
      if (LocalizedBodyText != null && __isset.localizedBodyText) {
        field.Name = "localizedBodyText";
        field.Type = TType.String;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(LocalizedBodyText);
        oprot.WriteFieldEnd();
      }
      if (LocalizedListText != null && __isset.localizedListText) {
        field.Name = "localizedListText";
        field.Type = TType.String;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(LocalizedListText);
        oprot.WriteFieldEnd();
      }
      field.Name = "animation";
      field.Type = TType.String;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Animation);
      oprot.WriteFieldEnd();
      field.Name = "titleText";
      field.Type = TType.Struct;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      TitleText.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "bodyText";
      field.Type = TType.Struct;
      field.ID = 16;
      oprot.WriteFieldBegin(field);
      BodyText.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "listText";
      field.Type = TType.Struct;
      field.ID = 17;
      oprot.WriteFieldBegin(field);
      ListText.Write(oprot);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("TutorialAnimatic(");
      __sb.Append(", AnimaticId: ");
      __sb.Append(this.AnimaticId);
      __sb.Append(", GroupId: ");
      __sb.Append(this.GroupId);
      __sb.Append(", AssetId: ");
      __sb.Append(this.AssetId);
      if (LocalizedTitleText != null && __isset.localizedTitleText) {
        __sb.Append(", LocalizedTitleText: ");
        __sb.Append(this.LocalizedTitleText);
      }
      __sb.Append(", TitleText: ");
      __sb.Append(this.TitleText== null ? "<null>" : TitleText.ToString());
      if (LocalizedBodyText != null && __isset.localizedBodyText) {
        __sb.Append(", LocalizedBodyText: ");
        __sb.Append(this.LocalizedBodyText);
      }
      __sb.Append(", BodyText: ");
      __sb.Append(this.BodyText== null ? "<null>" : BodyText.ToString());
      if (LocalizedListText != null && __isset.localizedListText) {
        __sb.Append(", LocalizedListText: ");
        __sb.Append(this.LocalizedListText);
      }
      __sb.Append(", ListText: ");
      __sb.Append(this.ListText== null ? "<null>" : ListText.ToString());
      __sb.Append(", Animation: ");
      __sb.Append(this.Animation);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
