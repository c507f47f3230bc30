/*
 * Holds one toast entry and converts it to and from a Thrift protocol stream. Read walks the
 * incoming fields by ID and fills the properties, then rejects the struct if any of the four
 * required fields (IDs 1, 10, 13, 14) never arrived. Write always emits those four, and emits the
 * two plain-string localized fields only when they were assigned and are non-null. The __isset
 * flags, set by the LocalizedTitle and LocalizedBody setters, are the state that links the
 * optional fields across the setters, Write and ToString.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
  /// <summary>
  /// Representation of a toast
  /// </summary>
  [Serializable]
  public class Toast : TAbstractBase, TBase
  {
    /// <summary>
    /// Backing fields exist so that the property setters can also record the assignment in __isset.
    /// </summary>
    private string _localizedTitle;
    private string _localizedBody;

    /// <summary>
    /// Records whether each optional string was ever assigned. A setter sets its flag to true even
    /// when the assigned value is null, and nothing in this class sets a flag back to false.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool localizedTitle;
      public bool localizedBody;
    }

    public Toast() {
    }

    /// <summary>
    /// Fills only the four required fields. The localized strings stay unassigned, so Write leaves
    /// fields 11 and 12 out of the output.
    /// </summary>
    public Toast(string toastId, string iconAssetId, LocalizedString title, LocalizedString body) : this() {
      this.ToastId = toastId;

      this.IconAssetId = iconAssetId;

      this.Title = title;

      this.Body = body;
    }

    [DataMember(Index = 1)]
    public string ToastId { get; set; }

    [DataMember(Index = 10)]
    public string IconAssetId { get; set; }

    [DataMember(Index = 11)]
    public string LocalizedTitle {
      get {
        return _localizedTitle;
      }
      set {
        __isset.localizedTitle = true;
        this._localizedTitle = value;
      }
    }

    [DataMember(Index = 12)]
    public string LocalizedBody {
      get {
        return _localizedBody;
      }
      set {
        __isset.localizedBody = true;
        this._localizedBody = value;
      }
    }

    [DataMember(Index = 13)]
    public LocalizedString Title { get; set; }

    [DataMember(Index = 14)]
    public LocalizedString Body { get; set; }

    /// <summary>
    /// Reads fields until the Stop marker and matches each one by ID and expected wire type. A
    /// known ID with a different type, or an unknown ID, is skipped rather than failing. Fields
    /// absent from the input keep whatever value this instance already held, and a repeated ID
    /// overwrites the earlier value.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // Only the required fields get local flags. Optional fields rely on their property setters
      // to mark __isset.
      bool isset_toastId = false;
      bool isset_iconAssetId = false;
      bool isset_title = false;
      bool isset_body = false;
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
              ToastId = iprot.ReadString();
              isset_toastId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.String) {
              IconAssetId = iprot.ReadString();
              isset_iconAssetId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.String) {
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
            if (field.Type == TType.Struct) {
              // A fresh LocalizedString is created before each nested read, so the nested struct
              // is filled into a new object.
              Title = new LocalizedString();
              Title.Read(iprot);
              isset_title = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.Struct) {
              Body = new LocalizedString();
              Body.Read(iprot);
              isset_body = true;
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
      // The checks run after ReadStructEnd, so the whole struct has been consumed before
      // validation. For example, a stream carrying only IDs 1, 10 and 13 passes the earlier checks
      // and throws at the body check.
      if (!isset_toastId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_iconAssetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_title)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_body)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes the fields in ascending ID order. Title and Body are dereferenced without a null
    /// check, so both must be set before calling.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Toast");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "toastId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(ToastId);
      oprot.WriteFieldEnd();
      field.Name = "iconAssetId";
      field.Type = TType.String;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(IconAssetId);
      oprot.WriteFieldEnd();
      // The flag alone is true even after assigning null. Requiring a non-null value as well keeps
      // WriteString from receiving null for this optional field.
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
      field.Name = "title";
      field.Type = TType.Struct;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      Title.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "body";
      field.Type = TType.Struct;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      Body.Write(oprot);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Builds a debug string. The optional strings appear only under the same condition Write uses,
    /// and a null Title or Body prints as &lt;null&gt;.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Toast(");
      __sb.Append(", ToastId: ");
      __sb.Append(ToastId);
      __sb.Append(", IconAssetId: ");
      __sb.Append(IconAssetId);
      if (LocalizedTitle != null && __isset.localizedTitle) {
        __sb.Append(", LocalizedTitle: ");
        __sb.Append(LocalizedTitle);
      }
      if (LocalizedBody != null && __isset.localizedBody) {
        __sb.Append(", LocalizedBody: ");
        __sb.Append(LocalizedBody);
      }
      __sb.Append(", Title: ");
      __sb.Append(Title == null ? "<null>" : Title.ToString());
      __sb.Append(", Body: ");
      __sb.Append(Body == null ? "<null>" : Body.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
