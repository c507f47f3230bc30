/*
 * Carries two required string asset identifiers for hero evolution and awakening animations,
 * serialised as a Thrift struct under field IDs 10 and 11. Read accepts each ID only as a String
 * and throws INVALID_DATA if either is missing. Write always emits both, followed by the stop
 * marker.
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
            public class HeroSettings : TAbstractBase, TBase {

              public HeroSettings()
              {
              }

              /// <summary>
              /// Chains to the empty constructor, then sets both identifiers. The empty constructor
              /// alone leaves both null.
              /// </summary>
              public HeroSettings(string heroEvoAnimationAssetId, string heroAwakenAnimationAssetId) : this() {
                this.HeroEvoAnimationAssetId = heroEvoAnimationAssetId;
                this.HeroAwakenAnimationAssetId = heroAwakenAnimationAssetId;
              }

              /// <summary>
              /// Index 10 and 11 match the field IDs that Read and Write use for these two
              /// properties.
              /// </summary>
              [DataMember(Index = 10)]
              public string HeroEvoAnimationAssetId { get; set; }
              [DataMember(Index = 11)]
              public string HeroAwakenAnimationAssetId { get; set; }

              /// <summary>
              /// Loops over incoming fields until Stop. Fields 10 and 11 are taken only when typed
              /// String; anything else, including unknown IDs, is skipped by its declared type.
              /// Example: field 10 arrives as a string but field 11 arrives as an i32. Field 11 is
              /// skipped, its flag stays false, and the method throws after ReadStructEnd, with
              /// HeroEvoAnimationAssetId already assigned.
              /// </summary>
              public void Read (TProtocol iprot)
              {
                bool isset_heroEvoAnimationAssetId = false;
                bool isset_heroAwakenAnimationAssetId = false;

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
                      case 10:
                        if (field.Type == TType.String) {
                          HeroEvoAnimationAssetId = iprot.ReadString();
                          isset_heroEvoAnimationAssetId = true;
                        } else { 
                          TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                      case 11:
                        if (field.Type == TType.String) {
                          HeroAwakenAnimationAssetId = iprot.ReadString();
                          isset_heroAwakenAnimationAssetId = true;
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
                // Both fields are mandatory, and the same INVALID_DATA code is used whichever one
                // is absent.
                if (!isset_heroEvoAnimationAssetId)
                  throw new TProtocolException(TProtocolException.INVALID_DATA);
                if (!isset_heroAwakenAnimationAssetId)
                  throw new TProtocolException(TProtocolException.INVALID_DATA);
              }

              /// <summary>
              /// Emits field 10 and then field 11 through one reused TField, then WriteFieldStop
              /// and WriteStructEnd.
              /// </summary>
              public void Write(TProtocol oprot) {
                TStruct struc = new TStruct("HeroSettings");
                oprot.WriteStructBegin(struc);
                TField field = new TField();
                field.Name = "heroEvoAnimationAssetId";
                field.Type = TType.String;
                field.ID = 10;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(HeroEvoAnimationAssetId);
                oprot.WriteFieldEnd();
                field.Name = "heroAwakenAnimationAssetId";
                field.Type = TType.String;
                field.ID = 11;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(HeroAwakenAnimationAssetId);
                oprot.WriteFieldEnd();
                oprot.WriteFieldStop();
                oprot.WriteStructEnd();
              }

              public override string ToString() {
                StringBuilder __sb = new StringBuilder("HeroSettings(");
                __sb.Append(", HeroEvoAnimationAssetId: ");
                __sb.Append(HeroEvoAnimationAssetId);
                __sb.Append(", HeroAwakenAnimationAssetId: ");
                __sb.Append(HeroAwakenAnimationAssetId);
                __sb.Append(")");
                return __sb.ToString();
              }

            }

            }
