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
  /// A point in time in UTC, as the server sends it: calendar fields plus the Unix time in seconds.
  /// </summary>
  [Serializable]
  public partial class DateTimeUTC : TAbstractBase, TBase
  {

    /// <summary>
    /// Leaves every field at 0, which is no valid calendar date, so ToDateTime on an instance built
    /// this way throws.
    /// </summary>
    public DateTimeUTC() {
    }

    [DataMember(Index = 1)]
    public short Year { get; set; }

    [DataMember(Index = 2)]
    public sbyte Month { get; set; }

    [DataMember(Index = 3)]
    public sbyte Day { get; set; }

    [DataMember(Index = 4)]
    public sbyte Hour { get; set; }

    [DataMember(Index = 5)]
    public sbyte Minute { get; set; }

    [DataMember(Index = 6)]
    public sbyte Second { get; set; }

    [DataMember(Index = 7)]
    public long Unix { get; set; }

    /// <summary>
    /// All seven fields are required. A field sent with an unexpected type is skipped and then
    /// counts as missing. Unknown field ids are skipped, so a sender with extra fields can still be
    /// read.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_year = false;
      bool isset_month = false;
      bool isset_day = false;
      bool isset_hour = false;
      bool isset_minute = false;
      bool isset_second = false;
      bool isset_unix = false;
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
            if (field.Type == TType.I16) {
              Year = iprot.ReadI16();
              isset_year = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Byte) {
              Month = iprot.ReadByte();
              isset_month = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Byte) {
              Day = iprot.ReadByte();
              isset_day = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Byte) {
              Hour = iprot.ReadByte();
              isset_hour = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.Byte) {
              Minute = iprot.ReadByte();
              isset_minute = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.Byte) {
              Second = iprot.ReadByte();
              isset_second = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.I64) {
              Unix = iprot.ReadI64();
              isset_unix = true;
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
      // missing field throws INVALID_DATA.
      if (!isset_year)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_month)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_day)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_hour)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_minute)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_second)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_unix)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes all seven fields every time, so Read always accepts what this writes.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("DateTimeUTC");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "year";
      field.Type = TType.I16;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI16(Year);
      oprot.WriteFieldEnd();
      field.Name = "month";
      field.Type = TType.Byte;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteByte(Month);
      oprot.WriteFieldEnd();
      field.Name = "day";
      field.Type = TType.Byte;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteByte(Day);
      oprot.WriteFieldEnd();
      field.Name = "hour";
      field.Type = TType.Byte;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteByte(Hour);
      oprot.WriteFieldEnd();
      field.Name = "minute";
      field.Type = TType.Byte;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteByte(Minute);
      oprot.WriteFieldEnd();
      field.Name = "second";
      field.Type = TType.Byte;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteByte(Second);
      oprot.WriteFieldEnd();
      field.Name = "unix";
      field.Type = TType.I64;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Unix);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("DateTimeUTC(");
      __sb.Append(", Year: ");
      __sb.Append(Year);
      __sb.Append(", Month: ");
      __sb.Append(Month);
      __sb.Append(", Day: ");
      __sb.Append(Day);
      __sb.Append(", Hour: ");
      __sb.Append(Hour);
      __sb.Append(", Minute: ");
      __sb.Append(Minute);
      __sb.Append(", Second: ");
      __sb.Append(Second);
      __sb.Append(", Unix: ");
      __sb.Append(Unix);
      __sb.Append(")");
      return __sb.ToString();
    }

    public DateTimeUTC(short year, sbyte month, sbyte day, sbyte hour, sbyte minute, sbyte second, long unix) : this() {
      this.Year = year;
      this.Month = month;
      this.Day = day;
      this.Hour = hour;
      this.Minute = minute;
      this.Second = second;
      this.Unix = unix;
    }

    /// <summary>
    /// The current time of this machine's clock, in whole seconds.
    /// </summary>
    public static DateTimeUTC Now {
      get {
        return FromDateTime(DateTime.UtcNow);
      }
    }

    /// <summary>
    /// ToUniversalTime treats a DateTimeKind.Unspecified value as local time. Sub-second parts are
    /// dropped: 12:00:00.900 UTC gives Second 0, and Unix counts whole seconds.
    /// </summary>
    public static DateTimeUTC FromDateTime(DateTime time) {
      DateTime utc = time.ToUniversalTime();
      // The narrowing casts keep every value: month, day, hour, minute and second fit sbyte, and
      // DateTime years (1 to 9999) fit short.
      return new DateTimeUTC((short)utc.Year, (sbyte)utc.Month, (sbyte)utc.Day, (sbyte)utc.Hour, (sbyte)utc.Minute, (sbyte)utc.Second,
        new DateTimeOffset(utc).ToUnixTimeSeconds());
    }

    /// <summary>
    /// Built only from the calendar fields. Unix is not consulted, so the two can disagree after a
    /// direct set. Fields that form no real date (Month 13, Day 0) throw
    /// ArgumentOutOfRangeException.
    /// </summary>
    public DateTime ToDateTime() {
      return new DateTime(Year, Month, Day, Hour, Minute, Second, DateTimeKind.Utc);
    }

  }
}
