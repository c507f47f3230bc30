/*
 * Holds five integer settings for stranger matching and maps them to and from Thrift, with field
 * IDs 10 through 14 in declaration order. Read walks the incoming fields until the stop marker,
 * keeps each one whose ID and I32 type match, and skips everything else. It then throws
 * INVALID_DATA if any of the five never arrived. Write emits all five fields followed by a stop
 * marker, so its output passes Read's required-field checks. ToString lists the values for
 * display.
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
  public class StrangerMatchSettings : TAbstractBase, TBase {
    public StrangerMatchSettings() {
    }

    /// <summary>
    /// Values are stored as given. The constructor does not check that MinRank is below MaxRank or
    /// that any count is positive.
    /// </summary>
    public StrangerMatchSettings(int minRank, int maxRank, int playersPerBucket, int bucketsHigher, int bucketsLower) : this() {
      this.MinRank = minRank;
      this.MaxRank = maxRank;
      this.PlayersPerBucket = playersPerBucket;
      this.BucketsHigher = bucketsHigher;
      this.BucketsLower = bucketsLower;
    }

    /// <summary>
    /// Field IDs start at 10 and rise by one, matching the case labels in Read and the IDs set in
    /// Write. Changing one ID requires changing all three places.
    /// </summary>
    [DataMember(Index = 10)]
    public int MinRank { get; set; }

    [DataMember(Index = 11)]
    public int MaxRank { get; set; }

    [DataMember(Index = 12)]
    public int PlayersPerBucket { get; set; }

    [DataMember(Index = 13)]
    public int BucketsHigher { get; set; }

    [DataMember(Index = 14)]
    public int BucketsLower { get; set; }

    public void Read (TProtocol iprot)
    {
      // There is one flag per required field, and each turns true only when a field with the
      // expected ID and I32 type is read.
      bool isset_MinRank = false;
      bool isset_MaxRank = false;
      bool isset_PlayersPerBucket = false;
      bool isset_BucketsHigher = false;
      bool isset_BucketsLower = false;
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        // For example, an incoming field 12 typed as a string goes to the else branch and is
        // skipped. PlayersPerBucket keeps its previous value and isset_PlayersPerBucket stays
        // false, so Read throws after the struct ends.
        switch (field.ID)
        {
          case 10:
            if (field.Type == TType.I32) {
              MinRank = iprot.ReadI32();
              isset_MinRank = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.I32) {
              MaxRank = iprot.ReadI32();
              isset_MaxRank = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.I32) {
              PlayersPerBucket = iprot.ReadI32();
              isset_PlayersPerBucket = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.I32) {
              BucketsHigher = iprot.ReadI32();
              isset_BucketsHigher = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.I32) {
              BucketsLower = iprot.ReadI32();
              isset_BucketsLower = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Skipping consumes the unknown field's bytes, so the next ReadFieldBegin starts at the
          // following field header.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // The checks run in ID order, but each raises the same INVALID_DATA error, so the exception
      // does not say which field was missing.
      if (!isset_MinRank)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_MaxRank)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_PlayersPerBucket)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_BucketsHigher)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_BucketsLower)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("StrangerMatchSettings");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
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
      field.Name = "playersPerBucket";
      field.Type = TType.I32;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(PlayersPerBucket);
      oprot.WriteFieldEnd();
      field.Name = "bucketsHigher";
      field.Type = TType.I32;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(BucketsHigher);
      oprot.WriteFieldEnd();
      field.Name = "bucketsLower";
      field.Type = TType.I32;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(BucketsLower);
      oprot.WriteFieldEnd();
      // The stop marker is what ends the loop in Read, which keeps reading field headers until it
      // sees one.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("StrangerMatchSettings(");
      __sb.Append(", MinRank: ");
      __sb.Append(MinRank);
      __sb.Append(", MaxRank: ");
      __sb.Append(MaxRank);
      __sb.Append(", PlayersPerBucket: ");
      __sb.Append(PlayersPerBucket);
      __sb.Append(", BucketsHigher: ");
      __sb.Append(BucketsHigher);
      __sb.Append(", BucketsLower: ");
      __sb.Append(BucketsLower);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
