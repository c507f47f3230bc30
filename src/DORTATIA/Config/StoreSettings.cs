/*
 * Holds two string settings and converts them to and from the Thrift wire format. Read fills the
 * properties from a protocol stream and rejects input that lacks either one, Write emits both as
 * fields 10 and 11, and ToString formats them for display.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
  [Serializable]
  public class StoreSettings : TAbstractBase, TBase {
    public StoreSettings() {
    }

    public StoreSettings(string staminaStore, string gemsStore) : this() {
      this.StaminaStore = staminaStore;
      this.GemsStore = gemsStore;
    }

    /// <summary>
    /// The DataMember index matches the Thrift field ID used by Read and Write: 10 here and 11 for
    /// GemsStore.
    /// </summary>
    [DataMember(Index = 10)]
    public string StaminaStore { get; set; }

    [DataMember(Index = 11)]
    public string GemsStore { get; set; }

    public void Read (TProtocol iprot)
    {
      // These flags record which required fields arrived. A field with the right ID but a
      // non-string type is skipped and leaves its flag false.
      bool isset_StaminaStore = false;
      bool isset_GemsStore = false;
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        // Unknown IDs are skipped, so data from a sender with extra fields can still be read. A
        // repeated ID overwrites the earlier value.
        switch (field.ID)
        {
          case 10:
            if (field.Type == TType.String) {
              StaminaStore = iprot.ReadString();
              isset_StaminaStore = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.String) {
              GemsStore = iprot.ReadString();
              isset_GemsStore = true;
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
      // These checks run only after ReadStructEnd, so the whole struct is consumed before a
      // missing field raises INVALID_DATA.
      if (!isset_StaminaStore)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_GemsStore)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("StoreSettings");
      oprot.WriteStructBegin(struc);
      // One TField instance is reused, and each field's name, type and ID are reset before
      // WriteFieldBegin.
      TField field = new TField();
      field.Name = "staminaStore";
      field.Type = TType.String;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(StaminaStore);
      oprot.WriteFieldEnd();
      field.Name = "gemsStore";
      field.Type = TType.String;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(GemsStore);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("StoreSettings(");
      __sb.Append(", StaminaStore: ");
      __sb.Append(StaminaStore);
      __sb.Append(", GemsStore: ");
      __sb.Append(GemsStore);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
