/*
 * Holds one player's state in a PvP activity and moves it to and from a Thrift protocol. The
 * activity id, floor id and loss count are required, while the streak expiry time and the opponent
 * are optional. Read fills the properties field by field and rejects a struct that lacks any of
 * the three required fields. Write always emits those three and emits each optional struct only
 * when it is non-null and its Isset flag is on. The optional setters raise those flags, so both
 * Read and direct assignment mark a field for writing. Floor and Tower resolve FloorId against the
 * loaded config on every access.
 */
using System;
using Thrift.Collections;
using System.Text;
using Thrift.Protocol;
using System.Runtime.Serialization;

namespace DORTATIA.Profile
{
  [Serializable]
  public class PvpActivityInfo : TAbstractBase, TBase
  {
    private DORTATIA.Config.DateTimeUTC _streakExpirationTime;
    private PvpOpponent _opponent;

    /// <summary>
    /// Records which optional fields have been assigned. Write and ToString check a flag together
    /// with a null check, so a field set to null is still left out even though its flag is on.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool streakExpirationTime;
      public bool opponent;
    }

    public PvpActivityInfo() {
    }

    /// <summary>
    /// Fills only the three required fields. The optional ones stay unflagged, so Write omits them
    /// until their setters run.
    /// </summary>
    public PvpActivityInfo(string activityId, string floorId, int losses) : this() {
      this.ActivityId = activityId;
      this.FloorId = floorId;
      this.Losses = losses;
    }

    /// <summary>
    /// Looked up in ConfigManager.Data.PvpFloors by FloorId on every access, with no caching, so it
    /// reflects whatever config is loaded at the time of the call.
    /// </summary>
    public DORTATIA.Config.PvpFloor Floor {
      get {
        return ConfigManager.Data.PvpFloors[this.FloorId];
      }
    }
    /// <summary>
    /// Goes through Floor, so it depends on the same config lookup by FloorId.
    /// </summary>
    public DORTATIA.Config.PvpTower Tower {
      get {
        return this.Floor.PvpTower;
      }
    }
    [DataMemberAttribute(Index = 1)]
    public string ActivityId { get; set; }

    [DataMemberAttribute(Index = 10)]
    public string FloorId { get; set; }

    [DataMemberAttribute(Index = 11)]
    public int Losses { get; set; }

    [DataMemberAttribute(Index = 12)]
    public DORTATIA.Config.DateTimeUTC StreakExpirationTime
    {
      get { return _streakExpirationTime; }
      set {
        __isset.streakExpirationTime = true;
        this._streakExpirationTime = value;
      }
    }

    [DataMemberAttribute(Index = 20)]
    public PvpOpponent Opponent
    {
      get { return _opponent; }
      set {
        __isset.opponent = true;
        this._opponent = value;
      }
    }

    /// <summary>
    /// Reads fields in any order until the Stop marker. An unknown id, or a known id with an
    /// unexpected wire type, is skipped rather than failing. The required-field flags are local, so
    /// the final check covers only what this call read, not values left from earlier assignments.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_activityId = false;
      bool isset_floorId = false;
      bool isset_losses = false;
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
              this.ActivityId = iprot.ReadString();
              isset_activityId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.String) {
              this.FloorId = iprot.ReadString();
              isset_floorId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.I32) {
              this.Losses = iprot.ReadI32();
              isset_losses = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.Struct) {
              // A fresh instance is assigned through the setter before it reads itself, which also
              // raises the Isset flag so a later Write emits it; case 20 does the same for
              // Opponent.
              this.StreakExpirationTime = new DORTATIA.Config.DateTimeUTC();
              this.StreakExpirationTime.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.Struct) {
              this.Opponent = new PvpOpponent();
              this.Opponent.Read(iprot);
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
      // A missing required field fails the whole read with INVALID_DATA, but the properties
      // already read stay assigned on this object.
      if (!isset_activityId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_floorId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_losses)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Uses the same field ids that Read switches on: 1, 10 and 11 are always written, and 12 and
    /// 20 only when present.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("PvpActivityInfo");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "activityId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(ActivityId);
      oprot.WriteFieldEnd();
      field.Name = "floorId";
      field.Type = TType.String;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(FloorId);
      oprot.WriteFieldEnd();
      field.Name = "losses";
      field.Type = TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Losses);
      oprot.WriteFieldEnd();
      if (StreakExpirationTime != null && __isset.streakExpirationTime) {
        field.Name = "streakExpirationTime";
        field.Type = TType.Struct;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        this.StreakExpirationTime.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Opponent != null && __isset.opponent) {
        field.Name = "opponent";
        field.Type = TType.Struct;
        field.ID = 20;
        oprot.WriteFieldBegin(field);
        this.Opponent.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("PvpActivityInfo(");
      __sb.Append(", ActivityId: ");
      __sb.Append(this.ActivityId);
      __sb.Append(", FloorId: ");
      __sb.Append(this.FloorId);
      __sb.Append(", Losses: ");
      __sb.Append(this.Losses);
      if (StreakExpirationTime != null && __isset.streakExpirationTime) {
        __sb.Append(", StreakExpirationTime: ");
        __sb.Append(this.StreakExpirationTime== null ? "<null>" : this.StreakExpirationTime.ToString());
      }
      if (Opponent != null && __isset.opponent) {
        __sb.Append(", Opponent: ");
        __sb.Append(this.Opponent== null ? "<null>" : this.Opponent.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
