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
  /// A display text: the localization key it was made from (optional) and its text.
  /// </summary>
  [Serializable]
  public partial class LocalizedString : TAbstractBase, TBase
  {
    private string _stringId;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool stringId;
    }

    public LocalizedString() {
    }

    /// <summary>
    /// The key is optional and flagged, so Write emits it only when it was set through this
    /// property.
    /// </summary>
    [DataMember(Index = 1)]
    public string StringId {
      get {
        return _stringId;
      }
      set {
        __isset.stringId = true;
        this._stringId = value;
      }
    }

    /// <summary>
    /// Value is required: Read throws when it is absent, and Write always writes it. It has no
    /// flag.
    /// </summary>
    [DataMember(Index = 2)]
    public string Value { get; set; }

    public void Read (TProtocol iprot)
    {
      bool isset_value = false;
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
              StringId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              Value = iprot.ReadString();
              isset_value = true;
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
      // The check runs after the struct end, so a StringId read before it stays set when this
      // throws.
      if (!isset_value)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("LocalizedString");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (StringId != null && __isset.stringId) {
        field.Name = "stringId";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(StringId);
        oprot.WriteFieldEnd();
      }
      field.Name = "value";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Value);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// The text shown, as the callers that format a LocalizedString expect.
    /// </summary>
    public override string ToString() {
      return Value;
    }

    /// <summary>
    /// Only Value is set, so StringId stays unflagged and Write leaves it out.
    /// </summary>
    public LocalizedString(string value) : this() {
      this.Value = value;
    }

    /// <summary>
    /// A text known by its localization key, with the text to show for it.
    /// </summary>
    public static LocalizedString Create(string stringId, string value) {
      LocalizedString localized = new LocalizedString(value);
      // Assigning through the setter flags the key, so Write emits it.
      localized.StringId = stringId;
      return localized;
    }

    /// <summary>
    /// Orders by the text shown, as two strings compare.
    /// </summary>
    public int CompareTo(LocalizedString other) {
      // A null other compares as a null Value. A non-null Value then orders after it, and two
      // nulls compare equal.
      return string.Compare(Value, other == null ? null : other.Value);
    }

    public static implicit operator LocalizedString(string value) {
      // A null string becomes a null reference, never an instance whose Value is null.
      return value == null ? null : new LocalizedString(value);
    }

    public static implicit operator string(LocalizedString localized) {
      return localized == null ? null : localized.Value;
    }

  }
}
