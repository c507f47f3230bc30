/*
 * Records where a downloaded localization text asset is found, as an ID and a path, and converts
 * the pair to and from a Thrift struct. Read requires both string fields and throws
 * TProtocolException when either is missing.
 */
using System;
using System.Text;
using System.IO;
using Thrift;
using Thrift.Collections;
using System.Runtime.Serialization;
using Thrift.Protocol;
using Thrift.Transport;
namespace DORTATIA.Config
{
  /// <summary>
  /// A definition for the location of a downloaded TextAsset
  /// </summary>
  [Serializable]
  public class Localization : TAbstractBase, TBase {
    /// <summary>
    /// Both properties start as null until Read or the setters fill them.
    /// </summary>
    public Localization() {
    }

    /// <summary>
    /// A definition for the location of a downloaded TextAsset
    /// </summary>
    /// <param name="localizationId">Unique ID for this localization definition</param>
    /// <param name="localizationPath">Path to the localization object</param>
    public Localization(string localizationId, string localizationPath) : this() {
      // Stores the values unchanged; neither the ID nor the path is checked here.
      this.LocalizationId = localizationId;
      this.LocalizationPath = localizationPath;
    }

    /// <summary>
    /// Field ID 1 holds the ID and field ID 10 holds the path; DataMember indexes mirror these
    /// numbers.
    /// </summary>
    [DataMember(Index = 1)]
    public string LocalizationId { get; set; }
    [DataMember(Index = 10)]
    public string LocalizationPath { get; set; }

    public void Read (TProtocol iprot)
    {
      bool isset_localizationId = false;
      bool isset_localizationPath = false;
      // Fields are read in whatever order they arrive until a Stop header, dispatching on the
      // field ID.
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
              LocalizationId = iprot.ReadString();
              isset_localizationId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // A value of any type other than string under ID 10 is discarded, and LocalizationPath
          // then fails the presence check.
          case 10:
            if (field.Type == TType.String) {
              LocalizationPath = iprot.ReadString();
              isset_localizationPath = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are consumed with Skip so that the stream stays aligned on the next field
          // header.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // The exceptions are raised only after the struct has been fully consumed.
      if (!isset_localizationId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_localizationPath)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Always emits both fields in ascending ID order and closes with a Stop field.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Localization");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "localizationId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(LocalizationId);
      oprot.WriteFieldEnd();
      field.Name = "localizationPath";
      field.Type = TType.String;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(LocalizationPath);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      // Null strings append nothing, so a missing path shows as an empty slot after its label.
      StringBuilder __sb = new StringBuilder("Localization(");
      __sb.Append(", LocalizationId: ");
      __sb.Append(this.LocalizationId);
      __sb.Append(", LocalizationPath: ");
      __sb.Append(this.LocalizationPath);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
