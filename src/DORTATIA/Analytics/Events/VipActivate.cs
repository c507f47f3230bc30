/*
 * Holds one analytics event made of a category and name pair, an optional details string and three
 * optional history strings, and converts it to and from a Thrift protocol stream. Each optional
 * property's setter records the assignment in __isset. Write and ToString check that flag together
 * with a null check to decide which optional fields appear. Read fills properties through the same
 * setters, so a decoded object reports exactly the optional fields it received. Ec and En have no
 * flags and are mandatory on the wire.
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
  ///   "en": "Activate",
  /// 
  /// "History1" : "1234" ,
  /// "History2" : "2345" ,
  /// "History3" : "5678"
  /// 
  /// </summary>
  [Serializable]
  public class VipActivate : TAbstractBase, TBase
  {
    /// <summary>
    /// Backing fields for the optional properties. Assigning them directly would bypass the setters
    /// and leave __isset unchanged, so Write and ToString would ignore the new value.
    /// </summary>
    private string _details;
    private string _history1;
    private string _history2;
    private string _history3;

    /// <summary>
    /// A setter turns its flag on even when the value assigned is null. Nothing in this class turns
    /// a flag back off.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool details;
      public bool history1;
      public bool history2;
      public bool history3;
    }

    /// <summary>
    /// Fills the category and name so that an object built without arguments already holds a
    /// complete pair for Write.
    /// </summary>
    public VipActivate() {
      this.Ec = "Vip";
      this.En = "Activate";
    }

    /// <summary>
    /// The default constructor runs first, and then both values are overwritten by the arguments,
    /// so the defaults survive only until this body executes.
    /// </summary>
    public VipActivate(string ec, string en) : this() {
      this.Ec = ec;
      this.En = en;
    }

    /// <summary>
    /// Each Index value matches the field ID used by Read and Write: 1 and 2 for the pair, 3 for
    /// Details and 4 to 6 for the history strings.
    /// </summary>
    [DataMemberAttribute(Index = 1)]
    public string Ec { get; set; }

    [DataMemberAttribute(Index = 2)]
    public string En { get; set; }

    [DataMemberAttribute(Index = 3)]
    public string Details
    {
      get
      {
        return _details;
      }
      set
      {
        __isset.details = true;
        this._details = value;
      }
    }

    [DataMemberAttribute(Index = 4)]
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

    [DataMemberAttribute(Index = 5)]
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

    [DataMemberAttribute(Index = 6)]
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
    /// This field is public and mutable. Changing a flag directly changes what Write and ToString
    /// emit without touching the stored value.
    /// </summary>
    public Isset __isset = new Isset();

    /// <summary>
    /// Decodes fields until the Stop marker. A field with an unknown ID, or with a known ID but a
    /// non-String type, is skipped without error. Properties absent from the stream keep the values
    /// and flags they held before the call.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // These locals track only whether Ec and En arrived in this stream. Values set earlier by a
      // constructor do not satisfy the check.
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
              Details = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              History1 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.String) {
              History2 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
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
      // The check runs after ReadStructEnd, so the whole struct is consumed before the exception
      // is thrown. Any fields already decoded stay assigned on the object.
      if (!isset_ec)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_en)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Ec and En are written unconditionally, then each optional string if it is both flagged and
    /// non-null, then the Stop marker. For example, after History1 = null the flag is set, but
    /// field 4 is still omitted.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("VipActivate");
      oprot.WriteStructBegin(struc);
      // A single TField is reused for every field; Name, Type and ID are all reassigned before
      // each WriteFieldBegin.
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
      if (Details != null && __isset.details) {
        field.Name = "details";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Details);
        oprot.WriteFieldEnd();
      }
      if (History1 != null && __isset.history1) {
        field.Name = "history1";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(History1);
        oprot.WriteFieldEnd();
      }
      if (History2 != null && __isset.history2) {
        field.Name = "history2";
        field.Type = TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(History2);
        oprot.WriteFieldEnd();
      }
      if (History3 != null && __isset.history3) {
        field.Name = "history3";
        field.Type = TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(History3);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Uses the same inclusion rule as Write. With only History2 = "x" set on a default-built
    /// object, the result is "VipActivate(, Ec: Vip, En: Activate, History2: x)".
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("VipActivate(");
      __sb.Append(", Ec: ");
      __sb.Append(Ec);
      __sb.Append(", En: ");
      __sb.Append(En);
      if (Details != null && __isset.details) {
        __sb.Append(", Details: ");
        __sb.Append(Details);
      }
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
