/*
 * Carries one PvP revenge target record and converts it to and from the Thrift wire format. Write
 * emits all eight fields in a fixed ID order and ends with a stop marker. Read accepts the fields
 * in any order and skips unknown IDs or fields whose wire type does not match. After reading, it
 * rejects the struct unless each of the eight fields was seen. The nested Opponent, ExpireTime and
 * LoserSocialBasicInfo values are handled by calling their own Read and Write, and a two-argument
 * Equals compares only the ID and the expiry.
 */
namespace DORTATIA.Profile
{
  using System;
  using System.Text;
  using Thrift;
  using Thrift.Collections;
  using Thrift.Protocol;
  using Thrift.Transport;
  
  /// <summary>
  /// Field IDs fall into groups 1–3, 10–11, 20 and 30–31, and each DataMember Index matches the
  /// Thrift field ID that Read and Write use for the same property.
  /// </summary>
  [Serializable]
  public class PvpRevengeTarget : TAbstractBase, TBase {
    /// <summary>
    /// Leaves every property at its default, with reference properties null, so Read or the setters
    /// must fill the three nested structs before Write is called.
    /// </summary>
    public PvpRevengeTarget() {
    }
    /// <summary>
    /// Assigns each argument to its property unchecked; a null nested struct here makes a later
    /// Write throw when it calls that struct's Write.
    /// </summary>
    public PvpRevengeTarget(string revengeTargetId, PvpOpponent opponent, DORTATIA.Config.DateTimeUTC expireTime, long soloCurrencyAmount, long guildCurrencyAmount, string floorId, SocialBasicInfo loserSocialBasicInfo, double loserPower) : this() {
      this.RevengeTargetId = revengeTargetId;
      
      this.Opponent = opponent;
      
      this.ExpireTime = expireTime;
      
      this.SoloCurrencyAmount = soloCurrencyAmount;
      
      this.GuildCurrencyAmount = guildCurrencyAmount;
      
      this.FloorId = floorId;
      
      this.LoserSocialBasicInfo = loserSocialBasicInfo;
      
      this.LoserPower = loserPower;
    }

    [DataMember(Index = 1)]
    public string RevengeTargetId { get; set; }

    [DataMember(Index = 2)]
    public PvpOpponent Opponent { get; set; }

    [DataMember(Index = 3)]
    public DORTATIA.Config.DateTimeUTC ExpireTime { get; set; }

    [DataMember(Index = 10)]
    public long SoloCurrencyAmount { get; set; }

    [DataMember(Index = 11)]
    public long GuildCurrencyAmount { get; set; }

    [DataMember(Index = 20)]
    public string FloorId { get; set; }

    [DataMember(Index = 30)]
    public SocialBasicInfo LoserSocialBasicInfo { get; set; }

    [DataMember(Index = 31)]
    public double LoserPower { get; set; }

    public void Read (TProtocol iprot)
    {
      // A flag turns true only when its field arrives with the expected wire type, so a field
      // skipped for a type mismatch still counts as missing in the checks after the loop.
      bool isset_revengeTargetId = false;
      bool isset_opponent = false;
      bool isset_expireTime = false;
      bool isset_soloCurrencyAmount = false;
      bool isset_guildCurrencyAmount = false;
      bool isset_floorId = false;
      bool isset_loserSocialBasicInfo = false;
      bool isset_loserPower = false;
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        // The stop marker ends the field list, and Write produces it after the last field.
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String) {
              RevengeTargetId = iprot.ReadString();
              isset_revengeTargetId = true;
            } else { 
              // Skipping by the reported wire type consumes exactly that field's bytes, which
              // keeps the stream positioned at the next field header.
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              // A new instance is created on each occurrence, so if ID 2 appears twice the later
              // value replaces the earlier one and the flag stays true.
              Opponent = new PvpOpponent();
              Opponent.Read(iprot);
              isset_opponent = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              ExpireTime = new DORTATIA.Config.DateTimeUTC();
              ExpireTime.Read(iprot);
              isset_expireTime = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.I64) {
              SoloCurrencyAmount = iprot.ReadI64();
              isset_soloCurrencyAmount = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.I64) {
              GuildCurrencyAmount = iprot.ReadI64();
              isset_guildCurrencyAmount = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.String) {
              FloorId = iprot.ReadString();
              isset_floorId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 30:
            if (field.Type == TType.Struct) {
              LoserSocialBasicInfo = new SocialBasicInfo();
              LoserSocialBasicInfo.Read(iprot);
              isset_loserSocialBasicInfo = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 31:
            if (field.Type == TType.Double) {
              LoserPower = iprot.ReadDouble();
              isset_loserPower = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unrecognised IDs are skipped rather than rejected, so data that carries extra fields
          // still reads.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // These checks run only after ReadStructEnd, so the whole struct is consumed before any
      // failure. For example, input that has every field except loserPower (ID 31) reads through
      // the loop and then throws at the last check.
      if (!isset_revengeTargetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_opponent)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_expireTime)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_soloCurrencyAmount)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_guildCurrencyAmount)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_floorId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_loserSocialBasicInfo)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_loserPower)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Fields go out as IDs 1, 2, 3, 10, 11, 20, 30 and 31. The nested structs have their Write
    /// called directly, so Opponent, ExpireTime and LoserSocialBasicInfo must be non-null.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("PvpRevengeTarget");
      oprot.WriteStructBegin(struc);
      // One TField is reused, and its name, type and ID are all reset before each WriteFieldBegin.
      TField field = new TField();
      field.Name = "revengeTargetId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(RevengeTargetId);
      oprot.WriteFieldEnd();
      field.Name = "opponent";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Opponent.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "expireTime";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      ExpireTime.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "soloCurrencyAmount";
      field.Type = TType.I64;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(SoloCurrencyAmount);
      oprot.WriteFieldEnd();
      field.Name = "guildCurrencyAmount";
      field.Type = TType.I64;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(GuildCurrencyAmount);
      oprot.WriteFieldEnd();
      field.Name = "floorId";
      field.Type = TType.String;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(FloorId);
      oprot.WriteFieldEnd();
      field.Name = "loserSocialBasicInfo";
      field.Type = TType.Struct;
      field.ID = 30;
      oprot.WriteFieldBegin(field);
      LoserSocialBasicInfo.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "loserPower";
      field.Type = TType.Double;
      field.ID = 31;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(LoserPower);
      oprot.WriteFieldEnd();
      // This marker is what stops the loop in Read.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Null nested structs print as "&lt;null&gt;", while the string properties go straight to
    /// StringBuilder.Append, which appends nothing for a null string.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("PvpRevengeTarget(");
      __sb.Append(", RevengeTargetId: ");
      __sb.Append(RevengeTargetId);
      __sb.Append(", Opponent: ");
      __sb.Append(Opponent== null ? "<null>" : Opponent.ToString());
      __sb.Append(", ExpireTime: ");
      __sb.Append(ExpireTime== null ? "<null>" : ExpireTime.ToString());
      __sb.Append(", SoloCurrencyAmount: ");
      __sb.Append(SoloCurrencyAmount);
      __sb.Append(", GuildCurrencyAmount: ");
      __sb.Append(GuildCurrencyAmount);
      __sb.Append(", FloorId: ");
      __sb.Append(FloorId);
      __sb.Append(", LoserSocialBasicInfo: ");
      __sb.Append(LoserSocialBasicInfo== null ? "<null>" : LoserSocialBasicInfo.ToString());
      __sb.Append(", LoserPower: ");
      __sb.Append(LoserPower);
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// This instance method ignores the object it is called on and compares the two arguments by
    /// RevengeTargetId and ExpireTime only. Two targets with the same ID and expiry but different
    /// currency amounts are therefore equal. target1, its RevengeTargetId and its ExpireTime must
    /// be non-null, because methods are called on them, and the cast to object routes the
    /// comparison through ExpireTime's Equals(object).
    /// </summary>
    public bool Equals(PvpRevengeTarget target1, PvpRevengeTarget target2) {
      return target1.RevengeTargetId.Equals(target2.RevengeTargetId)
          && target1.ExpireTime.Equals((object)target2.ExpireTime);
    }
  }
}
