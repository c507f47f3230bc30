/*
 * Holds the configuration record for one downloadable scene and converts it to and from a Thrift
 * protocol stream. Read takes fields in whatever order the stream sends them. It assigns each
 * field whose ID and wire type match, skips the rest, and throws TProtocolException afterwards if
 * any of the ten required fields never arrived. Write emits the fields in ascending ID order and
 * always writes the required ones. The one optional field, TemplatePrefetch, is written only when
 * its flag in the shared __isset field is true and its value is non-null; the TemplatePrefetch
 * setter raises that flag.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config {
  /// <summary>
  /// Each property's DataMember index equals the Thrift field ID that Read and Write use for it;
  /// for example, AssetId travels as field 10.
  /// </summary>
  [Serializable]
  public class DownloadableScene : TAbstractBase, TBase {

    [DataMember(Index = 1)]
    public string DownloadableSceneID {get; set;}

    [DataMember(Index = 10)]
    public string AssetId {get; set;}

    [DataMember(Index = 11)]
    public List<string> TemplateIds {get; set;}

    /// <summary>
    /// Optional field 12. The setter raises __isset.templatePrefetch on any assignment, including
    /// null, so Write and ToString also test the list for null before using it.
    /// </summary>
    [DataMember(Index = 12)]
    public List<TemplatePrefetch> TemplatePrefetch {
      get { return _templatePrefetch;}
      set {
        __isset.templatePrefetch = true;
        this._templatePrefetch = value;
      }
    }

    [DataMember(Index = 13)]
    public bool Scrollable {get; set;}

    [DataMember(Index = 20)]
    public bool ShowHud {get; set;}

    [DataMember(Index = 21)]
    public bool ShowTab {get; set;}

    [DataMember(Index = 22)]
    public bool ShowNav {get; set;}

    /// <summary>
    /// Title and Subtitle are required nested structs, and Write calls Write on each without a null
    /// check, so both must be assigned before serializing.
    /// </summary>
    [DataMember(Index = 23)]
    public LocalizedString Title {get; set;}

    [DataMember(Index = 24)]
    public LocalizedString Subtitle {get; set;}

    [DataMember(Index = 25)]
    public List<string> CurrencyIds {get; set;}

    /// <summary>
    /// Leaves every property at its default: the strings, lists and both nested structs start null
    /// and the booleans start false, so the required ones must be filled by Read or the setters
    /// before Write is called.
    /// </summary>
    public DownloadableScene() {
    }

    /// <summary>
    /// Sets the ten required fields but not TemplatePrefetch, so the Isset flag stays false and
    /// Write omits field 12 until that property is assigned.
    /// </summary>
    public DownloadableScene(string downloadableSceneID, string assetId, List<string> templateIds, bool scrollable, bool showHud, bool showTab, bool showNav, LocalizedString title, LocalizedString subtitle, List<string> currencyIds) : this() {
      this.DownloadableSceneID = downloadableSceneID;
      this.AssetId = assetId;
      this.TemplateIds = templateIds;
      this.Scrollable = scrollable;
      this.ShowHud = showHud;
      this.ShowTab = showTab;
      this.ShowNav = showNav;
      this.Title = title;
      this.Subtitle = subtitle;
      this.CurrencyIds = currencyIds;
    }

    private List<TemplatePrefetch> _templatePrefetch;

    /// <summary>
    /// Because __isset is a field and not a property, the setter's assignment to
    /// __isset.templatePrefetch changes this stored struct directly rather than a copy.
    /// </summary>
    public Isset __isset = new Isset();

    [Serializable]
    public struct Isset {
      public bool templatePrefetch;
    }

    /// <summary>
    /// Fills this instance from iprot. Each required field has a local flag that is set only when
    /// its ID arrives with the expected wire type, and a field that arrives twice overwrites the
    /// earlier value.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_downloadableSceneID = false;
      bool isset_assetId = false;
      bool isset_templateIds = false;
      bool isset_scrollable = false;
      bool isset_showHud = false;
      bool isset_showTab = false;
      bool isset_showNav = false;
      bool isset_title = false;
      bool isset_subtitle = false;
      bool isset_currencyIds = false;
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        // A Stop marker ends the field list; without this exit the loop would keep reading past
        // the end of this struct.
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String) {
              DownloadableSceneID = iprot.ReadString();
              isset_downloadableSceneID = true;
            } else { 
              // A known ID with an unexpected wire type is skipped whole, which keeps the stream
              // aligned and leaves the flag false, so the missing-field check below throws.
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
            if (field.Type == TType.List) {
              {
                // A fresh list is built from the header count. A count of zero yields an empty
                // list that still counts as present, and a repeated field 11 replaces the earlier
                // list.
                TemplateIds = new List<string>();
                TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  string _elem2;
                  _elem2 = iprot.ReadString();
                  TemplateIds.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
              isset_templateIds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.List) {
              {
                // Assigning through the property raises the Isset flag. Each element is a nested
                // struct that reads itself from the same protocol, and no local flag is kept
                // because field 12 is optional.
                TemplatePrefetch = new List<TemplatePrefetch>();
                TList _list3 = iprot.ReadListBegin();
                for( int _i4 = 0; _i4 < _list3.Count; ++_i4)
                {
                  TemplatePrefetch _elem5 = new TemplatePrefetch();
                  _elem5.Read(iprot);
                  TemplatePrefetch.Add(_elem5);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.Bool) {
              Scrollable = iprot.ReadBool();
              isset_scrollable = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.Bool) {
              ShowHud = iprot.ReadBool();
              isset_showHud = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == TType.Bool) {
              ShowTab = iprot.ReadBool();
              isset_showTab = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 22:
            if (field.Type == TType.Bool) {
              ShowNav = iprot.ReadBool();
              isset_showNav = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 23:
            if (field.Type == TType.Struct) {
              // A new LocalizedString is created before reading, so a repeated field 23 replaces
              // the earlier title rather than merging with it.
              Title = new LocalizedString();
              Title.Read(iprot);
              isset_title = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 24:
            if (field.Type == TType.Struct) {
              Subtitle = new LocalizedString();
              Subtitle.Read(iprot);
              isset_subtitle = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 25:
            if (field.Type == TType.List) {
              {
                CurrencyIds = new List<string>();
                TList _list6 = iprot.ReadListBegin();
                for( int _i7 = 0; _i7 < _list6.Count; ++_i7)
                {
                  string _elem8;
                  _elem8 = iprot.ReadString();
                  CurrencyIds.Add(_elem8);
                }
                iprot.ReadListEnd();
              }
              isset_currencyIds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // Unknown IDs are skipped, so data carrying extra fields still reads.
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // These checks run only after ReadStructEnd, so the struct is fully consumed before the
      // exception is thrown. Properties read before the failure stay assigned on this object.
      if (!isset_downloadableSceneID)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_assetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_templateIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_scrollable)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_showHud)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_showTab)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_showNav)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_title)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_subtitle)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_currencyIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("DownloadableScene");
      oprot.WriteStructBegin(struc);
      // One TField object is reused for every field and is refilled with name, type and ID before
      // each WriteFieldBegin.
      TField field = new TField();
      field.Name = "downloadableSceneID";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(DownloadableSceneID);
      oprot.WriteFieldEnd();
      field.Name = "assetId";
      field.Type = TType.String;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(AssetId);
      oprot.WriteFieldEnd();
      field.Name = "templateIds";
      field.Type = TType.List;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      {
        // The list header carries the element type and TemplateIds.Count, so TemplateIds must be
        // non-null here; three IDs, for example, write a String header with count 3 followed by
        // three strings.
        oprot.WriteListBegin(new TList(TType.String, TemplateIds.Count));
        foreach (string _iter9 in TemplateIds)
        {
          oprot.WriteString(_iter9);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      // Field 12 is written only when both conditions hold, so assigning null through the setter
      // raises the flag but still omits the field.
      if (TemplatePrefetch != null && __isset.templatePrefetch) {
        field.Name = "templatePrefetch";
        field.Type = TType.List;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, TemplatePrefetch.Count));
          foreach (TemplatePrefetch _iter10 in TemplatePrefetch)
          {
            _iter10.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      field.Name = "scrollable";
      field.Type = TType.Bool;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Scrollable);
      oprot.WriteFieldEnd();
      field.Name = "showHud";
      field.Type = TType.Bool;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(ShowHud);
      oprot.WriteFieldEnd();
      field.Name = "showTab";
      field.Type = TType.Bool;
      field.ID = 21;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(ShowTab);
      oprot.WriteFieldEnd();
      field.Name = "showNav";
      field.Type = TType.Bool;
      field.ID = 22;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(ShowNav);
      oprot.WriteFieldEnd();
      field.Name = "title";
      field.Type = TType.Struct;
      field.ID = 23;
      oprot.WriteFieldBegin(field);
      Title.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "subtitle";
      field.Type = TType.Struct;
      field.ID = 24;
      oprot.WriteFieldBegin(field);
      Subtitle.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "currencyIds";
      field.Type = TType.List;
      field.ID = 25;
      oprot.WriteFieldBegin(field);
      {
        // Like TemplateIds, CurrencyIds must be non-null here because its Count is read for the
        // header.
        oprot.WriteListBegin(new TList(TType.String, CurrencyIds.Count));
        foreach (string _iter11 in CurrencyIds)
        {
          oprot.WriteString(_iter11);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      // This Stop marker is what ends the field loop in Read.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Builds a one-line text form. Title and Subtitle print as &lt;null&gt; when unset, null
    /// strings append nothing, and TemplatePrefetch appears only under the same condition Write
    /// uses.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("DownloadableScene(");
      __sb.Append(", DownloadableSceneID: ");
      __sb.Append(DownloadableSceneID);
      __sb.Append(", AssetId: ");
      __sb.Append(AssetId);
      __sb.Append(", TemplateIds: ");
      __sb.Append(TemplateIds);
      if (TemplatePrefetch != null && __isset.templatePrefetch) {
        __sb.Append(", TemplatePrefetch: ");
        __sb.Append(TemplatePrefetch);
      }
      __sb.Append(", Scrollable: ");
      __sb.Append(Scrollable);
      __sb.Append(", ShowHud: ");
      __sb.Append(ShowHud);
      __sb.Append(", ShowTab: ");
      __sb.Append(ShowTab);
      __sb.Append(", ShowNav: ");
      __sb.Append(ShowNav);
      __sb.Append(", Title: ");
      __sb.Append(Title== null ? "<null>" : Title.ToString());
      __sb.Append(", Subtitle: ");
      __sb.Append(Subtitle== null ? "<null>" : Subtitle.ToString());
      __sb.Append(", CurrencyIds: ");
      __sb.Append(CurrencyIds);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
