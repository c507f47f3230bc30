using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
  /// <summary>
  /// Where the art of one hero or enemy lives: its bundle and the paths inside it.
  /// </summary>
  [Serializable]
  public partial class HeroAsset : IConfigSetup, TAbstractBase, TBase
  {
    /// <summary>
    /// Each optional value has a backing field, so its setter can also raise the matching flag in
    /// __isset.
    /// </summary>
    private string _bundleId;
    private string _portraitAssetPath;
    private string _cardAssetPath;
    private string _animAssetPath;
    private string _ambientFxAssetPath;
    private string _burnAssetPath;
    private AffinityID _affinityId;

    /// <summary>
    /// A setter raises its flag even when the value is null, so Write and ToString require both the
    /// flag and a non-null value. No shown code ever lowers a flag; only assigning a fresh Isset
    /// does.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool bundleId;
      public bool portraitAssetPath;
      public bool cardAssetPath;
      public bool animAssetPath;
      public bool ambientFxAssetPath;
      public bool burnAssetPath;
      public bool affinityId;
    }

    public HeroAsset() {
    }

    /// <summary>
    /// HeroAssetId is required and has no flag. Read throws when it is absent, and Write always
    /// emits it.
    /// </summary>
    [DataMember(Index = 1)]
    public string HeroAssetId { get; set; }

    [DataMember(Index = 2)]
    public string BundleId {
      get {
        return _bundleId;
      }
      set {
        __isset.bundleId = true;
        this._bundleId = value;
      }
    }

    [DataMember(Index = 3)]
    public string PortraitAssetPath {
      get {
        return _portraitAssetPath;
      }
      set {
        __isset.portraitAssetPath = true;
        this._portraitAssetPath = value;
      }
    }

    [DataMember(Index = 4)]
    public string CardAssetPath {
      get {
        return _cardAssetPath;
      }
      set {
        __isset.cardAssetPath = true;
        this._cardAssetPath = value;
      }
    }

    [DataMember(Index = 5)]
    public string AnimAssetPath {
      get {
        return _animAssetPath;
      }
      set {
        __isset.animAssetPath = true;
        this._animAssetPath = value;
      }
    }

    [DataMember(Index = 6)]
    public string AmbientFxAssetPath {
      get {
        return _ambientFxAssetPath;
      }
      set {
        __isset.ambientFxAssetPath = true;
        this._ambientFxAssetPath = value;
      }
    }

    [DataMember(Index = 7)]
    public string BurnAssetPath {
      get {
        return _burnAssetPath;
      }
      set {
        __isset.burnAssetPath = true;
        this._burnAssetPath = value;
      }
    }

    [DataMember(Index = 8)]
    public AffinityID AffinityId {
      get {
        return _affinityId;
      }
      set {
        __isset.affinityId = true;
        this._affinityId = value;
      }
    }

    /// <summary>
    /// Fields may come in any order, and a repeated ID overwrites the earlier value. Unknown IDs,
    /// and known IDs with an unexpected wire type, are skipped, so data with added fields still
    /// parses.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_heroAssetId = false;
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String) {
              HeroAssetId = iprot.ReadString();
              // The flag is raised only when the type matches. A field 1 sent with another type is
              // skipped and still counts as missing.
              isset_heroAssetId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              BundleId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              PortraitAssetPath = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              CardAssetPath = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.String) {
              AnimAssetPath = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.String) {
              AmbientFxAssetPath = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.String) {
              BurnAssetPath = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.I32) {
              // The cast keeps any int, including values that AffinityID does not name.
              AffinityId = (AffinityID)iprot.ReadI32();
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
      // The check runs after ReadStructEnd, so the whole struct is consumed before the throw.
      // Properties read before the throw stay assigned.
      if (!isset_heroAssetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Because Read goes through the setters, a read followed by a write emits the same optional
    /// fields that arrived. The one TField is reused, since each use finishes before the next
    /// change.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("HeroAsset");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "heroAssetId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(HeroAssetId);
      oprot.WriteFieldEnd();
      if (BundleId != null && __isset.bundleId) {
        field.Name = "bundleId";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(BundleId);
        oprot.WriteFieldEnd();
      }
      if (PortraitAssetPath != null && __isset.portraitAssetPath) {
        field.Name = "portraitAssetPath";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(PortraitAssetPath);
        oprot.WriteFieldEnd();
      }
      if (CardAssetPath != null && __isset.cardAssetPath) {
        field.Name = "cardAssetPath";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(CardAssetPath);
        oprot.WriteFieldEnd();
      }
      if (AnimAssetPath != null && __isset.animAssetPath) {
        field.Name = "animAssetPath";
        field.Type = TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(AnimAssetPath);
        oprot.WriteFieldEnd();
      }
      if (AmbientFxAssetPath != null && __isset.ambientFxAssetPath) {
        field.Name = "ambientFxAssetPath";
        field.Type = TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(AmbientFxAssetPath);
        oprot.WriteFieldEnd();
      }
      if (BurnAssetPath != null && __isset.burnAssetPath) {
        field.Name = "burnAssetPath";
        field.Type = TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(BurnAssetPath);
        oprot.WriteFieldEnd();
      }
      // AffinityId is a value type, so only the flag gates it. Once assigned, it is written even
      // when it holds the value of (AffinityID)0.
      if (__isset.affinityId) {
        field.Name = "affinityId";
        field.Type = TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)AffinityId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      // The output lists the same fields Write would emit, under the same conditions.
      StringBuilder __sb = new StringBuilder("HeroAsset(");
      __sb.Append(", HeroAssetId: ");
      __sb.Append(HeroAssetId);
      if (BundleId != null && __isset.bundleId) {
        __sb.Append(", BundleId: ");
        __sb.Append(BundleId);
      }
      if (PortraitAssetPath != null && __isset.portraitAssetPath) {
        __sb.Append(", PortraitAssetPath: ");
        __sb.Append(PortraitAssetPath);
      }
      if (CardAssetPath != null && __isset.cardAssetPath) {
        __sb.Append(", CardAssetPath: ");
        __sb.Append(CardAssetPath);
      }
      if (AnimAssetPath != null && __isset.animAssetPath) {
        __sb.Append(", AnimAssetPath: ");
        __sb.Append(AnimAssetPath);
      }
      if (AmbientFxAssetPath != null && __isset.ambientFxAssetPath) {
        __sb.Append(", AmbientFxAssetPath: ");
        __sb.Append(AmbientFxAssetPath);
      }
      if (BurnAssetPath != null && __isset.burnAssetPath) {
        __sb.Append(", BurnAssetPath: ");
        __sb.Append(BurnAssetPath);
      }
      if (__isset.affinityId) {
        __sb.Append(", AffinityId: ");
        __sb.Append(AffinityId);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// A hero asset refers to no other entry; its paths are used as they are.
    /// </summary>
    public void Setup(Data data) {
    }

  }
}
