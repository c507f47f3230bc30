/*
 * Holds the values of a Thrift struct named TutorialStep, with two required strings, Ec and En,
 * and one optional string, Id, and converts it to and from a TProtocol stream. Assigning Id raises
 * __isset.id, and Write and ToString include Id only when that flag is set and the value is
 * non-null. Read decodes fields by ID, skips unknown or mistyped ones, and throws after the struct
 * if Ec or En was missing.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Analytics.Events {
  [Serializable]
  public class TutorialStep : TAbstractBase, TBase
  {
    private string _id;

    [Serializable]
    public struct Isset {
      public bool id;
    }

    /// <summary>
    /// Presets Ec and En to "Tutorial" and "Step", satisfying the two fields Read requires.
    /// </summary>
    public TutorialStep() {
      Ec = "Tutorial";
      En = "Step";

    }

    public TutorialStep(string ec, string en) : this() {
      this.Ec = ec;
      this.En = en;
    }

    [DataMember(Index = 1)]
    public string Ec { get; set; }

    [DataMember(Index = 2)]
    public string En { get; set; }

    [DataMember(Index = 3)]
    public string Id
    {
      get
      {
        return _id;
      }
      set
      {
        // Any assignment, null included, raises the flag. Write additionally requires a non-null
        // value before emitting field 3.
        __isset.id = true;
        this._id = value;
      }
    }

    public Isset __isset;

    /// <summary>
    /// Reads until the Stop marker without clearing earlier values, so an Id absent from the input
    /// keeps its previous value and flag. Wrong-type or unknown fields are skipped.
    /// </summary>
    public void Read (TProtocol iprot)
    {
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
              Id = iprot.ReadString();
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
      // Runs only after ReadStructEnd, so the whole struct is consumed before TProtocolException
      // is thrown.
      if (!isset_ec)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_en)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Sends fields 1 and 2 every time, field 3 only when Id is flagged and non-null, then a stop
    /// marker.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("TutorialStep");
      oprot.WriteStructBegin(struc);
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
      if (Id != null && __isset.id) {
        field.Name = "id";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Id);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("TutorialStep(");
      __sb.Append(", Ec: ");
      __sb.Append(Ec);
      __sb.Append(", En: ");
      __sb.Append(En);
      if (Id != null && __isset.id) {
        __sb.Append(", Id: ");
        __sb.Append(Id);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
