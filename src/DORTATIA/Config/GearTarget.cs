using System;
using System.Text;
using Thrift;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
  /// <summary>
  /// Which heroes a piece of gear (a relic or a scroll) may go on: all heroes, those of one
  /// affinity, or those of one hero type. Skills with InheritApplyHero take this filter instead
  /// of their own (Skill.CanApplyToHero).
  /// </summary>
  [Serializable]
  public class GearTarget : TAbstractBase, TBase, IConfigSetup
  {
    public GearTarget()
    {
    }

    public GearTarget(string gearTargetId, GearTargetType type, AffinityID affinityId, int heroTypeId) : this()
    {
      this.GearTargetId = gearTargetId;
      this.Type = type;
      this.AffinityId = affinityId;
      this.HeroTypeId = heroTypeId;
    }

    [DataMember(Index = 1)]
    public string GearTargetId { get; set; }

    [DataMember(Index = 2)]
    public GearTargetType Type { get; set; }

    /// <summary>
    /// Read only when Type is Affinity; Neutral lets every affinity through.
    /// </summary>
    [DataMember(Index = 3)]
    public AffinityID AffinityId { get; set; }

    /// <summary>
    /// Read only when Type is HeroType; 0 lets every hero type through.
    /// </summary>
    [DataMember(Index = 4)]
    public int HeroTypeId { get; set; }

    /// <summary>
    /// A gear target refers to no other entry, so there is nothing to link.
    /// </summary>
    public void Setup(Data data)
    {
    }

    /// <summary>
    /// GearTargetId and Type are required; the affinity and hero type default to 0.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_gearTargetId = false;
      bool isset_type = false;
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
              GearTargetId = iprot.ReadString();
              isset_gearTargetId = true;
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              Type = (GearTargetType)iprot.ReadI32();
              isset_type = true;
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              AffinityId = (AffinityID)iprot.ReadI32();
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              HeroTypeId = iprot.ReadI32();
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
      if (!isset_gearTargetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_type)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("GearTarget");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "gearTargetId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(GearTargetId);
      oprot.WriteFieldEnd();
      field.Name = "type";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Type);
      oprot.WriteFieldEnd();
      field.Name = "affinityId";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)AffinityId);
      oprot.WriteFieldEnd();
      field.Name = "heroTypeId";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(HeroTypeId);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("GearTarget(");
      __sb.Append("GearTargetId: ");
      __sb.Append(GearTargetId);
      __sb.Append(", Type: ");
      __sb.Append(Type);
      __sb.Append(", AffinityId: ");
      __sb.Append(AffinityId);
      __sb.Append(", HeroTypeId: ");
      __sb.Append(HeroTypeId);
      __sb.Append(")");
      return __sb.ToString();
    }
  }
}
