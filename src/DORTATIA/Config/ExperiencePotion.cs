/*
 * Carries the data of an experience potion as a Thrift struct with four required fields: a
 * currency id, two 32-bit xp amounts, and the affinity the second amount applies to. Read accepts
 * the object only if every field arrived with the right wire type. Write always emits all four in
 * ascending ID order. There is no presence state, since nothing is optional.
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
  /// Encapsulates data for the experience-award Consumption
  /// </summary>
  [Serializable]
  public class ExperiencePotion : TAbstractBase, TBase
  {
    /// Currency id of experience potion
    [DataMember(Index = 1)]
    public string CurrencyId { get; set; }

    /// Quantity of character xp awarded
    [DataMember(Index = 10)]
    public int XpAmount { get; set; }

    /// Affinity id of hero xp awarded
    /// 
    /// <seealso cref="AffinityID"/>
    [DataMember(Index = 11)]
    public AffinityID AffinityId { get; set; }

    /// Quantity of hero xp awarded
    [DataMember(Index = 12)]
    public int XpAffinityAmount { get; set; }

    public ExperiencePotion() {
    }

    public ExperiencePotion(string currencyId, int xpAmount, AffinityID affinityId, int xpAffinityAmount) : this() {
      this.CurrencyId = currencyId;
      this.XpAmount = xpAmount;
      this.AffinityId = affinityId;
      this.XpAffinityAmount = xpAffinityAmount;
    }

    /// <summary>
    /// Reads fields until Stop and dispatches on ID, skipping unknown IDs and wrong wire types. A
    /// field repeated in the stream keeps its last value.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_currencyId = false;
      bool isset_xpAmount = false;
      bool isset_affinityId = false;
      bool isset_xpAffinityAmount = false;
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
              CurrencyId = iprot.ReadString();
              isset_currencyId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.I32) {
              // Both xp amounts are plain 32-bit integers taken as they are, with no range check,
              // so zero or negative values are accepted.
              XpAmount = iprot.ReadI32();
              isset_xpAmount = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.I32) {
              // Casting to AffinityID does not validate the number; an integer without a named
              // member is kept unchanged.
              AffinityId = (AffinityID)iprot.ReadI32();
              isset_affinityId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.I32) {
              XpAffinityAmount = iprot.ReadI32();
              isset_xpAffinityAmount = true;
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
      // Rejection happens after the whole struct is consumed. For example, a stream with
      // currencyId, xpAmount and affinityId but no field 12 fails only at the last check.
      if (!isset_currencyId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_xpAmount)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_affinityId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_xpAffinityAmount)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes the fields with IDs 1, 10, 11 and 12, the same IDs Read dispatches on, so the output
    /// reads back into the same four values.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("ExperiencePotion");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "currencyId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(CurrencyId);
      oprot.WriteFieldEnd();
      field.Name = "xpAmount";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(XpAmount);
      oprot.WriteFieldEnd();
      field.Name = "affinityId";
      field.Type = TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)AffinityId);
      oprot.WriteFieldEnd();
      field.Name = "xpAffinityAmount";
      field.Type = TType.I32;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(XpAffinityAmount);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Shows all four properties in field order. An enum value appears by name when it has one,
    /// otherwise as its number.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("ExperiencePotion(");
      __sb.Append(", CurrencyId: ");
      __sb.Append(CurrencyId);
      __sb.Append(", XpAmount: ");
      __sb.Append(XpAmount);
      __sb.Append(", AffinityId: ");
      __sb.Append(AffinityId);
      __sb.Append(", XpAffinityAmount: ");
      __sb.Append(XpAffinityAmount);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
