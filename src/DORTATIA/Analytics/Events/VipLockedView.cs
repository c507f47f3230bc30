/*
 * Holds one analytics event made of a category and name pair plus three optional history strings,
 * and converts it to and from a Thrift protocol stream. The optional setters raise flags in
 * __isset. Write and ToString emit an optional field only when it is both flagged and non-null.
 * Read assigns through those setters and fails if the category or name is missing. The history
 * strings use field IDs 3 to 5 here, one lower than in the details-carrying activation event.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Analytics.Events
{
  /// <summary>
  /// "ec": "Vip",
  ///   "en": "LockedView",
  /// 
  /// "History1" : "1234" ,
  /// "History2" : "2345" ,
  /// "History3" : "5678"
  /// 
  /// </summary>
  [Serializable]
  public class VipLockedView : TAbstractBase, TBase
  {
    /// <summary>
    /// Backing fields for the history properties. Writing to them directly skips the __isset
    /// update, so Write would drop the value.
    /// </summary>
    private string _history1;
    private string _history2;
    private string _history3;

    /// <summary>
    /// One flag per history property. Each flag is set by its property's setter, including for null
    /// values, and is never cleared by this class.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool history1;
      public bool history2;
      public bool history3;
    }

    /// <summary>
    /// Supplies the default category and name, so a no-argument instance can be written without
    /// further setup.
    /// </summary>
    public VipLockedView() {
      this.Ec = "Vip";
      this.En = "LockedView";
    }

    /// <summary>
    /// Chains to the default constructor and then replaces both defaults with the caller's values.
    /// </summary>
    public VipLockedView(string ec, string en) : this() {
      this.Ec = ec;
      this.En = en;
    }

    /// <summary>
    /// The Index values equal the wire field IDs: 1 and 2 for the pair and 3 to 5 for History1 to
    /// History3.
    /// </summary>
    [DataMemberAttribute(Index = 1)]
    public string Ec { get; set; }

    [DataMemberAttribute(Index = 2)]
    public string En { get; set; }

    [DataMemberAttribute(Index = 3)]
    public string History1
    {
      get
      {
        return _history1;
      }
      set
      {
        __isset.history1 = true;
        this._history1 = value;
      }
    }

    [DataMemberAttribute(Index = 4)]
    public string History2
    {
      get
      {
        return _history2;
      }
      set
      {
        __isset.history2 = true;
        this._history2 = value;
      }
    }

    [DataMemberAttribute(Index = 5)]
    public string History3
    {
      get
      {
        return _history3;
      }
      set
      {
        __isset.history3 = true;
        this._history3 = value;
      }
    }


    /// <summary>
    /// Public, so callers can change a flag to include or hide a stored value without reassigning
    /// it.
    /// </summary>
    public Isset __isset = new Isset();

    /// <summary>
    /// Reads field headers until Stop. IDs outside 1 to 5, and known IDs carrying a type other than
    /// String, are skipped. Fields not present in the stream leave the existing property values and
    /// flags in place.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // Only fields 1 and 2 found in this stream count; constructor defaults do not satisfy these
      // checks.
      bool isset_ec = false;
      bool isset_en = false;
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
              Ec = iprot.ReadString();
              isset_ec = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              En = iprot.ReadString();
              isset_en = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              History1 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              History2 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.String) {
              History3 = iprot.ReadString();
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
      // The validation happens after the closing ReadStructEnd, so a struct missing Ec or En is
      // fully consumed before the exception propagates.
      if (!isset_ec)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_en)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes the category and name first with no presence check, then each flagged non-null
    /// history string in ID order, and finishes with the Stop marker.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("VipLockedView");
      oprot.WriteStructBegin(struc);
      // The same TField object is reused for all fields, with all three of its members reset
      // before each header.
      TField field = new TField();
      field.Name = "ec";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Ec);
      oprot.WriteFieldEnd();
      field.Name = "en";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(En);
      oprot.WriteFieldEnd();
      if (History1 != null && __isset.history1) {
        field.Name = "history1";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(History1);
        oprot.WriteFieldEnd();
      }
      if (History2 != null && __isset.history2) {
        field.Name = "history2";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(History2);
        oprot.WriteFieldEnd();
      }
      if (History3 != null && __isset.history3) {
        field.Name = "history3";
        field.Type = TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(History3);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Mirrors Write's inclusion rule. Setting only History3 = "y" on a default-built object gives
    /// "VipLockedView(, Ec: Vip, En: LockedView, History3: y)".
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("VipLockedView(");
      __sb.Append(", Ec: ");
      __sb.Append(Ec);
      __sb.Append(", En: ");
      __sb.Append(En);
      if (History1 != null && __isset.history1) {
        __sb.Append(", History1: ");
        __sb.Append(History1);
      }
      if (History2 != null && __isset.history2) {
        __sb.Append(", History2: ");
        __sb.Append(History2);
      }
      if (History3 != null && __isset.history3) {
        __sb.Append(", History3: ");
        __sb.Append(History3);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
