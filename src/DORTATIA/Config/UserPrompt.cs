/*
 * Holds one prompt's settings and converts them to and from a Thrift protocol stream. Read walks
 * the incoming fields by numeric ID and fills the properties. Once the end marker has been read,
 * it rejects the struct if any of its eight required fields was absent. Write emits the fields in
 * ID order, and writes the four plain-text localized fields only when they are non-null and have
 * been assigned. The __isset flags, raised by those properties' setters, are the state Read and
 * Write share for the optional fields, while Title, Body, AcceptButton and DeclineButton are
 * nested LocalizedString structs that read and write themselves.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using System.Runtime.Serialization;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
  [Serializable]
  public class UserPrompt : TAbstractBase, TBase
  {

    /// <summary>
    /// Leaves strings and nested structs null, PromptType at its zero value and every __isset flag
    /// false; Read fills the object in place afterwards.
    /// </summary>
    public UserPrompt() {
    }

    /// <summary>
    /// Sets the eight required fields only; the four localized strings stay unassigned, so Write
    /// omits them until their setters run.
    /// </summary>
    public UserPrompt(string promptId, PromptType promptType, string layoutAssetId, LocalizedString title, LocalizedString body, LocalizedString acceptButton, LocalizedString declineButton, string imageAssetId) : this() {
      this.PromptId = promptId;
      this.PromptType = promptType;
      this.LayoutAssetId = layoutAssetId;
      this.Title = title;
      this.Body = body;
      this.AcceptButton = acceptButton;
      this.DeclineButton = declineButton;
      this.ImageAssetId = imageAssetId;
    }

    /// <summary>
    /// Each DataMember index equals the Thrift field ID that Read and Write use for the same
    /// property.
    /// </summary>
    [DataMember(Index = 1)]
    public string PromptId { get; set; }

    /// <summary>
    /// Travels as a 32-bit integer; Read casts whatever number arrives, so a value with no named
    /// enum member is kept as it is.
    /// </summary>
    [DataMember(Index = 2)]
    public PromptType PromptType { get; set; }

    [DataMember(Index = 10)]
    public string LayoutAssetId { get; set; }

    /// <summary>
    /// The setter below also raises __isset.localizedTitle and nothing lowers it again, so
    /// assigning null still marks the field set, but Write skips it because of its null check.
    /// </summary>
    private string _localizedTitle;
    [DataMember(Index = 11)]
    public string LocalizedTitle
    {
      get {
        return _localizedTitle;
      }
      set {
        __isset.localizedTitle = true;
        this._localizedTitle = value;
      }
    }

    private string _localizedBody;
    [DataMember(Index = 12)]
    public string LocalizedBody
    {
      get {
        return _localizedBody;
      }
      set {
        __isset.localizedBody = true;
        this._localizedBody = value;
      }
    }

    private string _localizedAcceptButton;
    [DataMember(Index = 13)]
    public string LocalizedAcceptButton
    {
      get {
        return _localizedAcceptButton;
      }
      set {
        __isset.localizedAcceptButton = true;
        this._localizedAcceptButton = value;
      }
    }

    private string _localizedDeclineButton;
    [DataMember(Index = 14)]
    public string LocalizedDeclineButton
    {
      get {
        return _localizedDeclineButton;
      }
      set {
        __isset.localizedDeclineButton = true;
        this._localizedDeclineButton = value;
      }
    }

    /// <summary>
    /// Required nested struct with ID 16; Write calls its Write directly, so it must be non-null
    /// before serializing, and the same holds for Body, AcceptButton and DeclineButton.
    /// </summary>
    [DataMember(Index = 16)]
    public LocalizedString Title { get; set; }

    [DataMember(Index = 17)]
    public LocalizedString Body { get; set; }

    [DataMember(Index = 18)]
    public LocalizedString AcceptButton { get; set; }

    [DataMember(Index = 19)]
    public LocalizedString DeclineButton { get; set; }

    /// <summary>
    /// Required, ID 15; declared after the nested structs, yet written before them because Write
    /// goes in ID order.
    /// </summary>
    [DataMember(Index = 15)]
    public string ImageAssetId { get; set; }


    /// <summary>
    /// Presence flags exist for the optional fields only; required fields are tracked by local
    /// variables inside Read instead.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool localizedTitle;
      public bool localizedBody;
      public bool localizedAcceptButton;
      public bool localizedDeclineButton;
    }

    /// <summary>
    /// Consumes one struct from iprot, from its begin marker to the Stop field. Values land
    /// directly on this object, so a field sent twice ends with its last value, and properties
    /// filled before a failure remain set.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // These flags start false on every call, whatever the object already holds, so even a
      // populated object must receive every required field again.
      bool isset_promptId = false;
      bool isset_promptType = false;
      bool isset_layoutAssetId = false;
      bool isset_title = false;
      bool isset_body = false;
      bool isset_acceptButton = false;
      bool isset_declineButton = false;
      bool isset_imageAssetId = false;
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
            // A known ID with an unexpected wire type is skipped rather than read, which leaves
            // its flag false, so for a required field this ends in the exception below.
            if (field.Type == TType.String) {
              PromptId = iprot.ReadString();
              isset_promptId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              PromptType = (PromptType)iprot.ReadI32();
              isset_promptType = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.String) {
              LayoutAssetId = iprot.ReadString();
              isset_layoutAssetId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.String) {
              // Goes through the property setter, which raises __isset.localizedTitle so that a
              // later Write emits the value again.
              LocalizedTitle = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.String) {
              LocalizedBody = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.String) {
              LocalizedAcceptButton = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.String) {
              LocalizedDeclineButton = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == TType.Struct) {
              // A fresh LocalizedString is created for each occurrence and reads its own nested
              // fields from the same protocol before control returns here.
              Title = new LocalizedString();
              Title.Read(iprot);
              isset_title = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == TType.Struct) {
              Body = new LocalizedString();
              Body.Read(iprot);
              isset_body = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 18:
            if (field.Type == TType.Struct) {
              AcceptButton = new LocalizedString();
              AcceptButton.Read(iprot);
              isset_acceptButton = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 19:
            if (field.Type == TType.Struct) {
              DeclineButton = new LocalizedString();
              DeclineButton.Read(iprot);
              isset_declineButton = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.String) {
              ImageAssetId = iprot.ReadString();
              isset_imageAssetId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped whole, including nested structs or lists, so a stream carrying
          // extra field IDs is still read to its end.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // These checks run only after ReadStructEnd, so the whole struct is consumed even when it is
      // rejected. The first missing field in this order decides the throw; for example, a stream
      // lacking both ID 10 and ID 16 fails on LayoutAssetId.
      if (!isset_promptId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_promptType)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_layoutAssetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_title)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_body)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_acceptButton)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_declineButton)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_imageAssetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Emits the required fields unconditionally and the optional ones only when they are both
    /// non-null and flagged, then ends with a Stop marker.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("UserPrompt");
      oprot.WriteStructBegin(struc);
      // One TField instance is reused for every field; each block overwrites Name, Type and ID
      // before calling WriteFieldBegin.
      TField field = new TField();
      field.Name = "promptId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(PromptId);
      oprot.WriteFieldEnd();
      field.Name = "promptType";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)PromptType);
      oprot.WriteFieldEnd();
      field.Name = "layoutAssetId";
      field.Type = TType.String;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(LayoutAssetId);
      oprot.WriteFieldEnd();
      // Example: an object built with the eight-argument constructor never enters this block,
      // while one whose LocalizedTitle was set to text writes field 11 as a string.
      if (LocalizedTitle != null && __isset.localizedTitle) {
        field.Name = "localizedTitle";
        field.Type = TType.String;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(LocalizedTitle);
        oprot.WriteFieldEnd();
      }
      if (LocalizedBody != null && __isset.localizedBody) {
        field.Name = "localizedBody";
        field.Type = TType.String;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(LocalizedBody);
        oprot.WriteFieldEnd();
      }
      if (LocalizedAcceptButton != null && __isset.localizedAcceptButton) {
        field.Name = "localizedAcceptButton";
        field.Type = TType.String;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(LocalizedAcceptButton);
        oprot.WriteFieldEnd();
      }
      if (LocalizedDeclineButton != null && __isset.localizedDeclineButton) {
        field.Name = "localizedDeclineButton";
        field.Type = TType.String;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(LocalizedDeclineButton);
        oprot.WriteFieldEnd();
      }
      // Field 15 comes before the nested structs here; Read accepts any order, so this only fixes
      // the output layout.
      field.Name = "imageAssetId";
      field.Type = TType.String;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(ImageAssetId);
      oprot.WriteFieldEnd();
      field.Name = "title";
      field.Type = TType.Struct;
      field.ID = 16;
      oprot.WriteFieldBegin(field);
      // The nested struct writes its own begin marker, fields, Stop and end marker between this
      // field's begin and end.
      Title.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "body";
      field.Type = TType.Struct;
      field.ID = 17;
      oprot.WriteFieldBegin(field);
      Body.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "acceptButton";
      field.Type = TType.Struct;
      field.ID = 18;
      oprot.WriteFieldBegin(field);
      AcceptButton.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "declineButton";
      field.Type = TType.Struct;
      field.ID = 19;
      oprot.WriteFieldBegin(field);
      DeclineButton.Write(oprot);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Applies the same optional-field rule as Write. Nested structs print through their own
    /// ToString, or as &lt;null&gt; when missing, while plain strings are appended directly.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("UserPrompt(");
      __sb.Append(", PromptId: ");
      __sb.Append(PromptId);
      __sb.Append(", PromptType: ");
      __sb.Append(PromptType);
      __sb.Append(", LayoutAssetId: ");
      __sb.Append(LayoutAssetId);
      if (LocalizedTitle != null && __isset.localizedTitle) {
        __sb.Append(", LocalizedTitle: ");
        __sb.Append(LocalizedTitle);
      }
      if (LocalizedBody != null && __isset.localizedBody) {
        __sb.Append(", LocalizedBody: ");
        __sb.Append(LocalizedBody);
      }
      if (LocalizedAcceptButton != null && __isset.localizedAcceptButton) {
        __sb.Append(", LocalizedAcceptButton: ");
        __sb.Append(LocalizedAcceptButton);
      }
      if (LocalizedDeclineButton != null && __isset.localizedDeclineButton) {
        __sb.Append(", LocalizedDeclineButton: ");
        __sb.Append(LocalizedDeclineButton);
      }
      __sb.Append(", Title: ");
      __sb.Append(Title== null ? "<null>" : Title.ToString());
      __sb.Append(", Body: ");
      __sb.Append(Body== null ? "<null>" : Body.ToString());
      __sb.Append(", AcceptButton: ");
      __sb.Append(AcceptButton== null ? "<null>" : AcceptButton.ToString());
      __sb.Append(", DeclineButton: ");
      __sb.Append(DeclineButton== null ? "<null>" : DeclineButton.ToString());
      __sb.Append(", ImageAssetId: ");
      __sb.Append(ImageAssetId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
