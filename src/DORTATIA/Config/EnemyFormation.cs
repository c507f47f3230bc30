/*
 * Holds one enemy formation record and moves it through a Thrift protocol: an ID, X and Z
 * positions, a Y angle and a HeroAssetSize. Read takes the five fields in any order and skips
 * unknown IDs and fields with the wrong wire type. It throws TProtocolException after the struct
 * ends when any field is missing. Write emits all five in ascending ID order followed by the Stop
 * marker and stores the enum as a 32-bit integer.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config {
  [Serializable]
  public class EnemyFormation : TAbstractBase, TBase {

    [DataMember(Index = 1)]
    public string EnemyFormationId {get; set;}

    /// <summary>
    /// PositionX, PositionZ and AngleY are doubles on the wire, so Read expects TType.Double for
    /// fields 10 to 12.
    /// </summary>
    [DataMember(Index = 10)]
    public double PositionX {get; set;}

    [DataMember(Index = 11)]
    public double PositionZ {get; set;}

    [DataMember(Index = 12)]
    public double AngleY {get; set;}

    /// <summary>
    /// Size travels as an I32 and is cast to HeroAssetSize on read and back to int on write.
    /// </summary>
    [DataMember(Index = 13)]
    public HeroAssetSize Size {get; set;}

    /// <summary>
    /// Leaves the ID null, the three doubles at 0 and Size at the enum's zero value until they are
    /// set.
    /// </summary>
    public EnemyFormation() {
    }

    public EnemyFormation(string enemyFormationId, double positionX, double positionZ, double angleY, HeroAssetSize size) : this() {
      this.EnemyFormationId = enemyFormationId;
      this.PositionX = positionX;
      this.PositionZ = positionZ;
      this.AngleY = angleY;
      this.Size = size;
    }

    public void Read (TProtocol iprot)
    {
      // All five fields are required and each has its own flag. A coordinate of 0.0 on the object
      // looks the same as an unset one, so presence is tracked here instead.
      bool isset_enemyFormationId = false;
      bool isset_positionX = false;
      bool isset_positionZ = false;
      bool isset_angleY = false;
      bool isset_size = false;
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
              EnemyFormationId = iprot.ReadString();
              isset_enemyFormationId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.Double) {
              PositionX = iprot.ReadDouble();
              isset_positionX = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.Double) {
              PositionZ = iprot.ReadDouble();
              isset_positionZ = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.Double) {
              AngleY = iprot.ReadDouble();
              isset_angleY = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.I32) {
              // A C# enum cast accepts any int, so a value that matches no named HeroAssetSize
              // member is stored as is.
              Size = (HeroAssetSize)iprot.ReadI32();
              isset_size = true;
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
      // Runs after ReadStructEnd, so when the exception is thrown, fields read before the missing
      // one stay assigned on this object.
      if (!isset_enemyFormationId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_positionX)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_positionZ)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_angleY)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_size)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("EnemyFormation");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "enemyFormationId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(EnemyFormationId);
      oprot.WriteFieldEnd();
      field.Name = "positionX";
      field.Type = TType.Double;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(PositionX);
      oprot.WriteFieldEnd();
      field.Name = "positionZ";
      field.Type = TType.Double;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(PositionZ);
      oprot.WriteFieldEnd();
      field.Name = "angleY";
      field.Type = TType.Double;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(AngleY);
      oprot.WriteFieldEnd();
      field.Name = "size";
      field.Type = TType.I32;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      // Writes the enum's underlying integer, the inverse of the cast in Read, so any value that
      // was read round-trips unchanged.
      oprot.WriteI32((int)Size);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Doubles and the enum are appended in their default text forms, and Size shows as a member
    /// name when one matches its value.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("EnemyFormation(");
      __sb.Append(", EnemyFormationId: ");
      __sb.Append(EnemyFormationId);
      __sb.Append(", PositionX: ");
      __sb.Append(PositionX);
      __sb.Append(", PositionZ: ");
      __sb.Append(PositionZ);
      __sb.Append(", AngleY: ");
      __sb.Append(AngleY);
      __sb.Append(", Size: ");
      __sb.Append(Size);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
