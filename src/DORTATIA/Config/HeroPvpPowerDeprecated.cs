/*
 * Holds four required double values (attack, recovery and health costs plus a UI scale) and moves
 * them to and from a Thrift struct. Read fills the properties and throws if any of field IDs 1 to
 * 4 did not arrive as a Double. Write emits all four under those same IDs and ends with the stop
 * marker that Read's loop waits for. ToString gives a one-line text form.
 */
using System;
			using System.Text;
			using Thrift;
			using Thrift.Protocol;
			using Thrift.Transport;
			using System.Linq;

            namespace DORTATIA.Config
            {

            /// <summary>
            /// The properties carry no presence tracking of their own: 0 left by the empty
            /// constructor and an explicit 0 look the same, and only Read tells them apart, using
            /// its local flags.
            /// </summary>
            [Serializable]
            public class HeroPvpPowerDeprecated : TAbstractBase, TBase {

              public HeroPvpPowerDeprecated()
              {
              }

              /// <summary>
              /// Chains to the empty constructor and then assigns all four values, so Write emits
              /// caller-chosen values rather than default zeros.
              /// </summary>
              public HeroPvpPowerDeprecated(double attackCost, double recoveryCost, double healthCost, double uiScale) : this() {
                this.AttackCost = attackCost;
                this.RecoveryCost = recoveryCost;
                this.HealthCost = healthCost;
                this.UiScale = uiScale;
              }

              /// <summary>
              /// attackCost
              /// </summary>
              [DataMember(Index = 1)]
              public double AttackCost { get; set; }
              /// <summary>
              /// recoveryCost
              /// </summary>
              [DataMember(Index = 2)]
              public double RecoveryCost { get; set; }
              /// <summary>
              /// healthCost
              /// </summary>
              [DataMember(Index = 3)]
              public double HealthCost { get; set; }
              /// <summary>
              /// uiScale
              /// </summary>
              [DataMember(Index = 4)]
              public double UiScale { get; set; }

              /// <summary>
              /// Consumes one struct from iprot field by field until the Stop marker, accepting
              /// each known ID only when its wire type is Double. If an ID repeats, the last value
              /// wins. Example: fields 1, 2 and 4 arrive as doubles and field 3 arrives as a
              /// string. Field 3 is skipped and isset_healthCost stays false, so INVALID_DATA is
              /// thrown after ReadStructEnd. The three values already read stay assigned.
              /// </summary>
              public void Read (TProtocol iprot)
              {
                // These flags are reset on every call and checked only after the whole struct has
                // been consumed.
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
                        if (field.Type == TType.Double) {
                          AttackCost = iprot.ReadDouble();
                          isset_attackCost = true;
                        } else { 
                          // Skipping by the declared type leaves the stream at the next field
                          // header even when the value is not a double.
                          TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                      case 2:
                        if (field.Type == TType.Double) {
                          RecoveryCost = iprot.ReadDouble();
                          isset_recoveryCost = true;
                        } else { 
                          TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                      case 3:
                        if (field.Type == TType.Double) {
                          HealthCost = iprot.ReadDouble();
                          isset_healthCost = true;
                        } else { 
                          TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                      case 4:
                        if (field.Type == TType.Double) {
                          UiScale = iprot.ReadDouble();
                          isset_uiScale = true;
                        } else { 
                          TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                      // Any ID outside 1 to 4 is consumed and discarded, so a struct with extra
                      // fields still reads as long as fields 1 to 4 are present.
                      default: 
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                    }
                    iprot.ReadFieldEnd();
                }
                iprot.ReadStructEnd();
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
              /// Writes all four fields unconditionally in ID order. One TField instance is reused,
              /// with its name, type and ID overwritten before each WriteFieldBegin.
              /// </summary>
              public void Write(TProtocol oprot) {
                TStruct struc = new TStruct("HeroPvpPowerDeprecated");
                oprot.WriteStructBegin(struc);
                TField field = new TField();
                field.Name = "attackCost";
                field.Type = TType.Double;
                field.ID = 1;
                oprot.WriteFieldBegin(field);
                oprot.WriteDouble(AttackCost);
                oprot.WriteFieldEnd();
                field.Name = "recoveryCost";
                field.Type = TType.Double;
                field.ID = 2;
                oprot.WriteFieldBegin(field);
                oprot.WriteDouble(RecoveryCost);
                oprot.WriteFieldEnd();
                field.Name = "healthCost";
                field.Type = TType.Double;
                field.ID = 3;
                oprot.WriteFieldBegin(field);
                oprot.WriteDouble(HealthCost);
                oprot.WriteFieldEnd();
                field.Name = "uiScale";
                field.Type = TType.Double;
                field.ID = 4;
                oprot.WriteFieldBegin(field);
                oprot.WriteDouble(UiScale);
                oprot.WriteFieldEnd();
                oprot.WriteFieldStop();
                oprot.WriteStructEnd();
              }

              /// <summary>
              /// StringBuilder.Append(double) formats each value with the current culture, so
              /// decimal separators vary by locale.
              /// </summary>
              public override string ToString() {
                StringBuilder __sb = new StringBuilder("HeroPvpPowerDeprecated(");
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
