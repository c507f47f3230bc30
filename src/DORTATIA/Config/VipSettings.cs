/*
 * Holds fourteen VIP settings and serializes them over a Thrift protocol. The settings are an XP
 * currency id, two double scale factors, a set of prefab and asset id strings, a hex color string
 * and a flag to hide the VIP UI. Every field is required. Read accepts them in any order and skips
 * fields whose id is unknown or whose wire type does not match. It throws INVALID_DATA after the
 * struct ends if any of the fourteen never arrived. Write emits all fourteen unconditionally in
 * ascending id order, then a stop marker. The ids leave gaps (11, 14 to 19, 26 to 29 and 34 to
 * 49), which Read treats as unknown.
 */
namespace DORTATIA.Config
{
  /**
   * Vip Relevant settings
   */
  [System.Serializable]
  public class VipSettings : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase {
    public VipSettings() {
    }

    /// <summary>
    /// Takes every field by position: the two doubles come second and third and the bool comes
    /// last. Swapping two adjacent string arguments still compiles, and the values simply land in
    /// the wrong properties.
    /// </summary>
    public VipSettings(string vipXpCurrencyId, double vipSocialRestingImproveScale, double vipRaidBossShareCooldownImproveScale, string vipActivePrefabId, string vipNonActivePrefabId, string vipBenefitsListAssetId, string vipTextColorHex, string inboxActivatePrefab, string inboxLapsedPrefab, string vipExclusiveModalPrefab, string vipLevelUpModalPrefab, string vipActivatedModalPrefab, string vipTrialModalPrefab, bool hideVipUI) : this() {
      this.VipXpCurrencyId = vipXpCurrencyId;
      this.VipSocialRestingImproveScale = vipSocialRestingImproveScale;
      this.VipRaidBossShareCooldownImproveScale = vipRaidBossShareCooldownImproveScale;
      this.VipActivePrefabId = vipActivePrefabId;
      this.VipNonActivePrefabId = vipNonActivePrefabId;
      this.VipBenefitsListAssetId = vipBenefitsListAssetId;
      this.VipTextColorHex = vipTextColorHex;
      this.InboxActivatePrefab = inboxActivatePrefab;
      this.InboxLapsedPrefab = inboxLapsedPrefab;
      this.VipExclusiveModalPrefab = vipExclusiveModalPrefab;
      this.VipLevelUpModalPrefab = vipLevelUpModalPrefab;
      this.VipActivatedModalPrefab = vipActivatedModalPrefab;
      this.VipTrialModalPrefab = vipTrialModalPrefab;
      this.HideVipUI = hideVipUI;
    }

    /// <summary>
    /// Id 10 is the lowest id here. Id 11 is unused, so a stream carrying field 11 has it skipped.
    /// </summary>
    [DataMemberAttribute(Index=10)]
    public string VipXpCurrencyId { get; set; }

    /// <summary>
    /// Read accepts this only as a wire Double. An integer-typed field 12 is skipped, and Read then
    /// fails the required check.
    /// </summary>
    [DataMemberAttribute(Index=12)]
    public double VipSocialRestingImproveScale { get; set; }

    /// <summary>
    /// Also a Double on the wire. No range is enforced, so zero or negative scales pass through
    /// Read unchanged.
    /// </summary>
    [DataMemberAttribute(Index=13)]
    public double VipRaidBossShareCooldownImproveScale { get; set; }

    /// <summary>
    /// Ids 20 to 25 are all strings. Read copies them as received without checking for empty
    /// values.
    /// </summary>
    [DataMemberAttribute(Index=20)]
    public string VipActivePrefabId { get; set; }

    [DataMemberAttribute(Index=21)]
    public string VipNonActivePrefabId { get; set; }

    [DataMemberAttribute(Index=22)]
    public string VipBenefitsListAssetId { get; set; }

    /// <summary>
    /// Kept as text. Nothing here parses or validates the hex, so a malformed value round-trips
    /// unchanged.
    /// </summary>
    [DataMemberAttribute(Index=23)]
    public string VipTextColorHex { get; set; }

    [DataMemberAttribute(Index=24)]
    public string InboxActivatePrefab { get; set; }

    [DataMemberAttribute(Index=25)]
    public string InboxLapsedPrefab { get; set; }

    /// <summary>
    /// Ids 30 to 33 form a separate block of modal prefab strings with the same type rule as the
    /// other strings.
    /// </summary>
    [DataMemberAttribute(Index=30)]
    public string VipExclusiveModalPrefab { get; set; }

    [DataMemberAttribute(Index=31)]
    public string VipLevelUpModalPrefab { get; set; }

    [DataMemberAttribute(Index=32)]
    public string VipActivatedModalPrefab { get; set; }

    [DataMemberAttribute(Index=33)]
    public string VipTrialModalPrefab { get; set; }

    /// <summary>
    /// Id 50 stands apart from the rest. Because it is a bool, false is a real value that must
    /// still be sent, and Read rejects a stream that omits it rather than defaulting to false.
    /// </summary>
    [DataMemberAttribute(Index=50)]
    public bool HideVipUI { get; set; }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      // Fourteen local flags, one per property, each set only by a read whose type matches. They
      // are locals, so every Read call starts with none seen, even on a reused instance.
      bool isset_vipXpCurrencyId = false;
      bool isset_vipSocialRestingImproveScale = false;
      bool isset_vipRaidBossShareCooldownImproveScale = false;
      bool isset_vipActivePrefabId = false;
      bool isset_vipNonActivePrefabId = false;
      bool isset_vipBenefitsListAssetId = false;
      bool isset_vipTextColorHex = false;
      bool isset_inboxActivatePrefab = false;
      bool isset_inboxLapsedPrefab = false;
      bool isset_vipExclusiveModalPrefab = false;
      bool isset_vipLevelUpModalPrefab = false;
      bool isset_vipActivatedModalPrefab = false;
      bool isset_vipTrialModalPrefab = false;
      bool isset_hideVipUI = false;
      Thrift.Protocol.TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        // Fields may come in any order, and the loop ends only at Stop. If the same id appears
        // twice, the later value overwrites the earlier one.
        field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 10:
            // Every case checks the wire type first. A string field that arrives as another type
            // is skipped and its flag stays false.
            if (field.Type == Thrift.Protocol.TType.String) {
              VipXpCurrencyId = iprot.ReadString();
              isset_vipXpCurrencyId = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == Thrift.Protocol.TType.Double) {
              VipSocialRestingImproveScale = iprot.ReadDouble();
              isset_vipSocialRestingImproveScale = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == Thrift.Protocol.TType.Double) {
              VipRaidBossShareCooldownImproveScale = iprot.ReadDouble();
              isset_vipRaidBossShareCooldownImproveScale = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == Thrift.Protocol.TType.String) {
              VipActivePrefabId = iprot.ReadString();
              isset_vipActivePrefabId = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == Thrift.Protocol.TType.String) {
              VipNonActivePrefabId = iprot.ReadString();
              isset_vipNonActivePrefabId = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 22:
            if (field.Type == Thrift.Protocol.TType.String) {
              VipBenefitsListAssetId = iprot.ReadString();
              isset_vipBenefitsListAssetId = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 23:
            if (field.Type == Thrift.Protocol.TType.String) {
              VipTextColorHex = iprot.ReadString();
              isset_vipTextColorHex = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 24:
            if (field.Type == Thrift.Protocol.TType.String) {
              InboxActivatePrefab = iprot.ReadString();
              isset_inboxActivatePrefab = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 25:
            if (field.Type == Thrift.Protocol.TType.String) {
              InboxLapsedPrefab = iprot.ReadString();
              isset_inboxLapsedPrefab = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 30:
            if (field.Type == Thrift.Protocol.TType.String) {
              VipExclusiveModalPrefab = iprot.ReadString();
              isset_vipExclusiveModalPrefab = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 31:
            if (field.Type == Thrift.Protocol.TType.String) {
              VipLevelUpModalPrefab = iprot.ReadString();
              isset_vipLevelUpModalPrefab = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 32:
            if (field.Type == Thrift.Protocol.TType.String) {
              VipActivatedModalPrefab = iprot.ReadString();
              isset_vipActivatedModalPrefab = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 33:
            if (field.Type == Thrift.Protocol.TType.String) {
              VipTrialModalPrefab = iprot.ReadString();
              isset_vipTrialModalPrefab = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 50:
            // The bool is matched on TType.Bool. A value encoded as an integer falls into Skip,
            // and Read then throws for a missing hideVipUI.
            if (field.Type == Thrift.Protocol.TType.Bool) {
              HideVipUI = iprot.ReadBool();
              isset_hideVipUI = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Skipping by wire type consumes the whole unknown value, so the next ReadFieldBegin
          // lands on a field header.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // The checks run in id order after ReadStructEnd, so the first missing field decides the
      // throw. The exception carries only INVALID_DATA, not which field failed. Properties already
      // read keep their new values.
      if (!isset_vipXpCurrencyId)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_vipSocialRestingImproveScale)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_vipRaidBossShareCooldownImproveScale)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_vipActivePrefabId)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_vipNonActivePrefabId)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_vipBenefitsListAssetId)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_vipTextColorHex)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_inboxActivatePrefab)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_inboxLapsedPrefab)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_vipExclusiveModalPrefab)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_vipLevelUpModalPrefab)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_vipActivatedModalPrefab)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_vipTrialModalPrefab)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_hideVipUI)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("VipSettings");
      oprot.WriteStructBegin(struc);
      // A single TField is refilled for each field. Each block sets Name, Type and ID before
      // WriteFieldBegin. Type must match what Read checks for that id, or the receiver skips the
      // field and rejects the struct.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      field.Name = "vipXpCurrencyId";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(VipXpCurrencyId);
      oprot.WriteFieldEnd();
      field.Name = "vipSocialRestingImproveScale";
      // Written as Double to match Read's type check for id 12. Changing only one side makes round
      // trips fail.
      field.Type = Thrift.Protocol.TType.Double;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(VipSocialRestingImproveScale);
      oprot.WriteFieldEnd();
      field.Name = "vipRaidBossShareCooldownImproveScale";
      field.Type = Thrift.Protocol.TType.Double;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(VipRaidBossShareCooldownImproveScale);
      oprot.WriteFieldEnd();
      field.Name = "vipActivePrefabId";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(VipActivePrefabId);
      oprot.WriteFieldEnd();
      field.Name = "vipNonActivePrefabId";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 21;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(VipNonActivePrefabId);
      oprot.WriteFieldEnd();
      field.Name = "vipBenefitsListAssetId";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 22;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(VipBenefitsListAssetId);
      oprot.WriteFieldEnd();
      field.Name = "vipTextColorHex";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 23;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(VipTextColorHex);
      oprot.WriteFieldEnd();
      field.Name = "inboxActivatePrefab";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 24;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(InboxActivatePrefab);
      oprot.WriteFieldEnd();
      field.Name = "inboxLapsedPrefab";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 25;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(InboxLapsedPrefab);
      oprot.WriteFieldEnd();
      field.Name = "vipExclusiveModalPrefab";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 30;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(VipExclusiveModalPrefab);
      oprot.WriteFieldEnd();
      field.Name = "vipLevelUpModalPrefab";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 31;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(VipLevelUpModalPrefab);
      oprot.WriteFieldEnd();
      field.Name = "vipActivatedModalPrefab";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 32;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(VipActivatedModalPrefab);
      oprot.WriteFieldEnd();
      field.Name = "vipTrialModalPrefab";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 33;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(VipTrialModalPrefab);
      oprot.WriteFieldEnd();
      field.Name = "hideVipUI";
      // Written as Bool so that Read's TType.Bool case accepts it. With any other type the
      // receiver would throw for a missing hideVipUI.
      field.Type = Thrift.Protocol.TType.Bool;
      field.ID = 50;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(HideVipUI);
      oprot.WriteFieldEnd();
      // The stop marker ends the field list, and a reader leaves its loop on it.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      // Lists every property in the same order as Write. The doubles and the bool go through
      // StringBuilder.Append overloads, so the doubles use the current culture's number formatting
      // and the bool prints as True or False.
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("VipSettings(");
      __sb.Append(", VipXpCurrencyId: ");
      __sb.Append(VipXpCurrencyId);
      __sb.Append(", VipSocialRestingImproveScale: ");
      __sb.Append(VipSocialRestingImproveScale);
      __sb.Append(", VipRaidBossShareCooldownImproveScale: ");
      __sb.Append(VipRaidBossShareCooldownImproveScale);
      __sb.Append(", VipActivePrefabId: ");
      __sb.Append(VipActivePrefabId);
      __sb.Append(", VipNonActivePrefabId: ");
      __sb.Append(VipNonActivePrefabId);
      __sb.Append(", VipBenefitsListAssetId: ");
      __sb.Append(VipBenefitsListAssetId);
      __sb.Append(", VipTextColorHex: ");
      __sb.Append(VipTextColorHex);
      __sb.Append(", InboxActivatePrefab: ");
      __sb.Append(InboxActivatePrefab);
      __sb.Append(", InboxLapsedPrefab: ");
      __sb.Append(InboxLapsedPrefab);
      __sb.Append(", VipExclusiveModalPrefab: ");
      __sb.Append(VipExclusiveModalPrefab);
      __sb.Append(", VipLevelUpModalPrefab: ");
      __sb.Append(VipLevelUpModalPrefab);
      __sb.Append(", VipActivatedModalPrefab: ");
      __sb.Append(VipActivatedModalPrefab);
      __sb.Append(", VipTrialModalPrefab: ");
      __sb.Append(VipTrialModalPrefab);
      __sb.Append(", HideVipUI: ");
      __sb.Append(HideVipUI);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
