/*
 * Holds one prize row of a leaderboard (a currency ID, a rank range from MinRank to MaxRank and an
 * amount of that currency) and converts it to and from a Thrift struct. Read walks the incoming
 * fields by numeric ID until a Stop marker and fills the matching properties. Once the struct
 * ends, Read throws TProtocolException if any of the four fields never arrived with the expected
 * type. Write emits all four fields in ID order, followed by a Stop marker. Neither method
 * compares MinRank with MaxRank, so the range is stored exactly as given.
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
  /// <summary>
  /// A placement in a leaderboard
  /// </summary>
  [Serializable]
  public class LeaderboardPlacement : TAbstractBase, TBase {
    /// <summary>
    /// Leaves every property at its default (null string, zero integers); Read or the setters must
    /// fill them before the object is written.
    /// </summary>
    public LeaderboardPlacement() {
    }

    /// <summary>
    /// A placement in a leader board
    /// </summary>
    /// <param name="currencyId">Type ID of the currency to assign to this placement</param>
    /// <param name="minRank">Minimum rank in this placement for the rating</param>
    /// <param name="maxRank">Maximum rank in this placement for the rating</param>
    /// <param name="value">Amount of the currency to assign to this placement</param>
    public LeaderboardPlacement(string currencyId, int minRank, int maxRank, int value) : this() {
      this.CurrencyId = currencyId;
      this.MinRank = minRank;
      this.MaxRank = maxRank;
      this.Value = value;
    }

    /// <summary>
    /// Each DataMember Index repeats the Thrift field ID used by Read and Write (1, 10, 11, 12), so
    /// renumbering one side without the other breaks compatibility with existing data.
    /// </summary>
    [DataMember(Index = 1)]
    public string CurrencyId { get; set; }
    [DataMember(Index = 10)]
    public int MinRank { get; set; }
    [DataMember(Index = 11)]
    public int MaxRank { get; set; }
    [DataMember(Index = 12)]
    public int Value { get; set; }

    public void Read (TProtocol iprot)
    {
      // One local flag per required field records whether it was seen; the flags are not stored on
      // the object, so each call to Read checks only what that call consumed.
      bool isset_currencyId = false;
      bool isset_minRank = false;
      bool isset_maxRank = false;
      bool isset_value = false;
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        // A Stop-type field header marks the end of the struct and is the only way out of this
        // loop.
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A field with the right ID but the wrong wire type is skipped, so its flag stays
            // false and Read later throws as if the field were missing.
            if (field.Type == TType.String) {
              CurrencyId = iprot.ReadString();
              isset_currencyId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // If the same ID appears twice, the later value overwrites the earlier one.
          case 10:
            if (field.Type == TType.I32) {
              MinRank = iprot.ReadI32();
              isset_minRank = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.I32) {
              MaxRank = iprot.ReadI32();
              isset_maxRank = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.I32) {
              Value = iprot.ReadI32();
              isset_value = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown field IDs are skipped, so data carrying extra fields can still be read.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // These checks run only after ReadStructEnd, so a missing field is reported after the whole
      // struct has been consumed.
      if (!isset_currencyId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_minRank)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_maxRank)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_value)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("LeaderboardPlacement");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "currencyId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(CurrencyId);
      oprot.WriteFieldEnd();
      field.Name = "minRank";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(MinRank);
      oprot.WriteFieldEnd();
      field.Name = "maxRank";
      field.Type = TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(MaxRank);
      oprot.WriteFieldEnd();
      field.Name = "value";
      field.Type = TType.I32;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Value);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      // Produces text such as "LeaderboardPlacement(, CurrencyId: gold, MinRank: 1, MaxRank: 10,
      // Value: 500)"; a null CurrencyId appends nothing.
      StringBuilder __sb = new StringBuilder("LeaderboardPlacement(");
      __sb.Append(", CurrencyId: ");
      __sb.Append(this.CurrencyId);
      __sb.Append(", MinRank: ");
      __sb.Append(this.MinRank);
      __sb.Append(", MaxRank: ");
      __sb.Append(this.MaxRank);
      __sb.Append(", Value: ");
      __sb.Append(this.Value);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
