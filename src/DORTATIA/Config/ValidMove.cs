/*
 * Holds one move entry: a gem type, a direction, a multiplier and two counts. It moves to and from
 * a Thrift protocol as a struct of five required fields. Board.Setup indexes these entries by
 * GemType, and Board.ShallowClone copies each one through ShallowClone so a cloned board owns its
 * own entries.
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
  /// The valid move for a gem type
  /// </summary>
  [Serializable]
  public class ValidMove : TBase
  {
    /// <summary>
    /// Leaves every property at its default, and Read requires all five on the wire.
    /// </summary>
    public ValidMove() {
    }

    /// <summary>
    /// Chains to the empty constructor, then sets all five properties.
    /// </summary>
    public ValidMove(GemType gemType, MoveDirection direction, double specialMultiplier, int requiredMatchCount, int comboBonus) : this() {
      this.GemType = gemType;
      this.Direction = direction;
      this.SpecialMultiplier = specialMultiplier;
      this.RequiredMatchCount = requiredMatchCount;
      this.ComboBonus = comboBonus;
    }

    /// <summary>
    /// The Index equals the Thrift field ID that Read and Write use for this property. GemType is
    /// also the key Board.Setup files this entry under.
    /// </summary>
    [DataMember(Index = 1)]
    public GemType GemType { get; set; }

    [DataMember(Index = 2)]
    public MoveDirection Direction { get; set; }

    [DataMember(Index = 16)]
    public double SpecialMultiplier { get; set; }

    [DataMember(Index = 17)]
    public int RequiredMatchCount { get; set; }

    [DataMember(Index = 18)]
    public int ComboBonus { get; set; }

    /// <summary>
    /// MemberwiseClone copies every property as it stands into a new object. Board.ShallowClone
    /// relies on this so that edits to a cloned board's moves do not reach the source board.
    /// </summary>
    public ValidMove ShallowClone()
    {
      return (ValidMove)this.MemberwiseClone();
    }

    /// <summary>
    /// Use Thrift to read in a struct from a protocol
    /// </summary>
    /// <param name="iprot">Protocol object</param>
    public void Read (TProtocol iprot)
    {
      // Each flag turns true only when its field arrives with the expected wire type. All five are
      // checked after the struct ends.
      bool isset_gemType = false;
      bool isset_direction = false;
      bool isset_specialMultiplier = false;
      bool isset_requiredMatchCount = false;
      bool isset_comboBonus = false;
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        // Fields are matched by ID. Any wire type other than the expected one is skipped and
        // leaves its flag false.
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I32) {
              // The int is cast straight to GemType. Write sends the same int back, so a value
              // survives a round trip unchanged.
              this.GemType = (GemType)iprot.ReadI32();
              isset_gemType = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              Direction = (MoveDirection)iprot.ReadI32();
              isset_direction = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == TType.Double) {
              SpecialMultiplier = iprot.ReadDouble();
              isset_specialMultiplier = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == TType.I32) {
              RequiredMatchCount = iprot.ReadI32();
              isset_requiredMatchCount = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 18:
            if (field.Type == TType.I32) {
              ComboBonus = iprot.ReadI32();
              isset_comboBonus = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped, so extra fields in the data do not stop the parse.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // The first missing required field throws INVALID_DATA. Properties already read stay
      // assigned on this object.
      if (!isset_gemType)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_direction)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_specialMultiplier)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_requiredMatchCount)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_comboBonus)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes all five fields in ID order with no presence checks, reusing one TField and resetting
    /// its Name, Type and ID each time.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("ValidMove");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "gemType";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)this.GemType);
      oprot.WriteFieldEnd();
      field.Name = "direction";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Direction);
      oprot.WriteFieldEnd();
      field.Name = "specialMultiplier";
      field.Type = TType.Double;
      field.ID = 16;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(SpecialMultiplier);
      oprot.WriteFieldEnd();
      field.Name = "requiredMatchCount";
      field.Type = TType.I32;
      field.ID = 17;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(RequiredMatchCount);
      oprot.WriteFieldEnd();
      field.Name = "comboBonus";
      field.Type = TType.I32;
      field.ID = 18;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(ComboBonus);
      oprot.WriteFieldEnd();
      // The Stop marker is what ends Read's field loop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Builds a one-line text such as "ValidMove(, GemType: ..., ComboBonus: 2)". The first
    /// separator carries a leading comma like the later ones.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("ValidMove(");
      __sb.Append(", GemType: ");
      __sb.Append(this.GemType);
      __sb.Append(", Direction: ");
      __sb.Append(Direction);
      __sb.Append(", SpecialMultiplier: ");
      __sb.Append(SpecialMultiplier);
      __sb.Append(", RequiredMatchCount: ");
      __sb.Append(RequiredMatchCount);
      __sb.Append(", ComboBonus: ");
      __sb.Append(ComboBonus);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
