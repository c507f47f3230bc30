/*
 * Pairs a string identifier with four double values (attack, recovery and health costs plus a UI
 * scale) and converts them to and from a Thrift struct. Read and Write agree on field ID 1 for the
 * identifier and IDs 15 to 18 for the doubles. IDs 2 to 14 fall to Read's default skip branch. All
 * five fields are required when reading, and Write always emits all five in ID order.
 */
using System;
			using System.Text;
			using Thrift;
			using Thrift.Protocol;
			using Thrift.Transport;
			using System.Linq;

            namespace DORTATIA.Config
            {

            [Serializable]
            public class HeroPvpType : TAbstractBase, TBase {

              public HeroPvpType()
              {
              }

              /// <summary>
              /// Chains to the empty constructor and then assigns all five properties. Without it,
              /// HeroPvpTypeId stays null and the doubles stay 0 until set.
              /// </summary>
              public HeroPvpType(string heroPvpTypeId, double attackCost, double recoveryCost, double healthCost, double uiScale) : this() {
                this.HeroPvpTypeId = heroPvpTypeId;
                this.AttackCost = attackCost;
                this.RecoveryCost = recoveryCost;
                this.HealthCost = healthCost;
                this.UiScale = uiScale;
              }

              /// <summary>
              /// The Index values here match the wire IDs used by Read and Write (1, then 15 to
              /// 18). Renumbering one side without the other would desynchronise them.
              /// </summary>
              [DataMember(Index = 1)]
              public string HeroPvpTypeId { get; set; }
              [DataMember(Index = 15)]
              public double AttackCost { get; set; }
              [DataMember(Index = 16)]
              public double RecoveryCost { get; set; }
              [DataMember(Index = 17)]
              public double HealthCost { get; set; }
              [DataMember(Index = 18)]
              public double UiScale { get; set; }

              /// <summary>
              /// Reads one struct until the Stop marker, accepting field 1 only as a String and
              /// fields 15 to 18 only as Double. Every other ID, or a known ID with another type,
              /// is skipped by its declared type. Example: field 1 arrives as a string and fields
              /// 15, 16 and 17 as doubles, but 18 is absent. The loop finishes normally, then the
              /// isset_uiScale check throws INVALID_DATA. The four values already read remain
              /// assigned on the object.
              /// </summary>
              public void Read (TProtocol iprot)
              {
                // These per-call flags record arrival with the right type, not non-default values.
                // A required double sent as 0 still counts as present.
                bool isset_heroPvpTypeId = false;
                bool isset_attackCost = false;
                bool isset_recoveryCost = false;
                bool isset_healthCost = false;
                bool isset_uiScale = false;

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
                          HeroPvpTypeId = iprot.ReadString();
                          isset_heroPvpTypeId = true;
                        } else { 
                          TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                      case 15:
                        if (field.Type == TType.Double) {
                          AttackCost = iprot.ReadDouble();
                          isset_attackCost = true;
                        } else { 
                          TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                      case 16:
                        if (field.Type == TType.Double) {
                          RecoveryCost = iprot.ReadDouble();
                          isset_recoveryCost = true;
                        } else { 
                          TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                      case 17:
                        if (field.Type == TType.Double) {
                          HealthCost = iprot.ReadDouble();
                          isset_healthCost = true;
                        } else { 
                          TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                      case 18:
                        if (field.Type == TType.Double) {
                          UiScale = iprot.ReadDouble();
                          isset_uiScale = true;
                        } else { 
                          TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                      // This branch also absorbs IDs 2 to 14, which this class does not use.
                      default: 
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                    }
                    iprot.ReadFieldEnd();
                }
                iprot.ReadStructEnd();
                // The checks run in field order after ReadStructEnd, and each throws the same
                // INVALID_DATA code. The exception therefore does not say which of the five fields
                // was missing or mistyped.
                if (!isset_heroPvpTypeId)
                  throw new TProtocolException(TProtocolException.INVALID_DATA);
                if (!isset_attackCost)
                  throw new TProtocolException(TProtocolException.INVALID_DATA);
                if (!isset_recoveryCost)
                  throw new TProtocolException(TProtocolException.INVALID_DATA);
                if (!isset_healthCost)
                  throw new TProtocolException(TProtocolException.INVALID_DATA);
                if (!isset_uiScale)
                  throw new TProtocolException(TProtocolException.INVALID_DATA);
              }

              /// <summary>
              /// Writes the identifier as field 1 and then the doubles as 15 to 18, reusing a
              /// single TField whose name, type and ID are overwritten before each WriteFieldBegin.
              /// WriteFieldStop ends the field list so Read's loop can terminate.
              /// </summary>
              public void Write(TProtocol oprot) {
                TStruct struc = new TStruct("HeroPvpType");
                oprot.WriteStructBegin(struc);
                TField field = new TField();
                field.Name = "heroPvpTypeId";
                field.Type = TType.String;
                field.ID = 1;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(HeroPvpTypeId);
                oprot.WriteFieldEnd();
                field.Name = "attackCost";
                field.Type = TType.Double;
                field.ID = 15;
                oprot.WriteFieldBegin(field);
                oprot.WriteDouble(AttackCost);
                oprot.WriteFieldEnd();
                field.Name = "recoveryCost";
                field.Type = TType.Double;
                field.ID = 16;
                oprot.WriteFieldBegin(field);
                oprot.WriteDouble(RecoveryCost);
                oprot.WriteFieldEnd();
                field.Name = "healthCost";
                field.Type = TType.Double;
                field.ID = 17;
                oprot.WriteFieldBegin(field);
                oprot.WriteDouble(HealthCost);
                oprot.WriteFieldEnd();
                field.Name = "uiScale";
                field.Type = TType.Double;
                field.ID = 18;
                oprot.WriteFieldBegin(field);
                oprot.WriteDouble(UiScale);
                oprot.WriteFieldEnd();
                oprot.WriteFieldStop();
                oprot.WriteStructEnd();
              }

              /// <summary>
              /// The doubles are appended with the current culture's number format.
              /// </summary>
              public override string ToString() {
                StringBuilder __sb = new StringBuilder("HeroPvpType(");
                __sb.Append(", HeroPvpTypeId: ");
                __sb.Append(HeroPvpTypeId);
                __sb.Append(", AttackCost: ");
                __sb.Append(AttackCost);
                __sb.Append(", RecoveryCost: ");
                __sb.Append(RecoveryCost);
                __sb.Append(", HealthCost: ");
                __sb.Append(HealthCost);
                __sb.Append(", UiScale: ");
                __sb.Append(UiScale);
                __sb.Append(")");
                return __sb.ToString();
              }

            }

            }
