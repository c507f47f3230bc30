/*
 * Pairs an integer amount with a string push-message identifier and converts them to and from a
 * Thrift struct under field IDs 1 and 2. Read requires both fields with exact wire types I32 and
 * String and throws INVALID_DATA otherwise. Write always emits both, followed by the stop marker.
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
            public class HonorPointNotificationTier : TAbstractBase, TBase {

              public HonorPointNotificationTier()
              {
              }

              /// <summary>
              /// Assigns both properties after chaining to the empty constructor, which leaves
              /// Amount at 0 and PushMessageId null.
              /// </summary>
              public HonorPointNotificationTier(int amount, string pushMessageId) : this() {
                this.Amount = amount;
                this.PushMessageId = pushMessageId;
              }

              /// <summary>
              /// Amount is a 32-bit value on the wire. Read accepts field 1 only with type I32.
              /// </summary>
              [DataMember(Index = 1)]
              public int Amount { get; set; }
              [DataMember(Index = 2)]
              public string PushMessageId { get; set; }

              /// <summary>
              /// Reads fields until Stop, keeping field 1 only as I32 and field 2 only as String.
              /// Unknown IDs are skipped, and if an ID repeats, the last value wins. Example: field
              /// 1 arrives as I64 carrying 500. It is skipped rather than narrowed, isset_amount
              /// stays false, and the method throws INVALID_DATA once the struct end is read.
              /// </summary>
              public void Read (TProtocol iprot)
              {
                bool isset_amount = false;
                bool isset_pushMessageId = false;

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
                        if (field.Type == TType.I32) {
                          Amount = iprot.ReadI32();
                          isset_amount = true;
                        } else { 
                          TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                      case 2:
                        if (field.Type == TType.String) {
                          PushMessageId = iprot.ReadString();
                          isset_pushMessageId = true;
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
                // These checks run only after the whole struct has been consumed, so the stream is
                // positioned past it even when the method throws.
                if (!isset_amount)
                  throw new TProtocolException(TProtocolException.INVALID_DATA);
                if (!isset_pushMessageId)
                  throw new TProtocolException(TProtocolException.INVALID_DATA);
              }

              /// <summary>
              /// Writes Amount as field 1 and PushMessageId as field 2 through one reused TField,
              /// then WriteFieldStop, so Read sees both required fields and a terminator.
              /// </summary>
              public void Write(TProtocol oprot) {
                TStruct struc = new TStruct("HonorPointNotificationTier");
                oprot.WriteStructBegin(struc);
                TField field = new TField();
                field.Name = "amount";
                field.Type = TType.I32;
                field.ID = 1;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(Amount);
                oprot.WriteFieldEnd();
                field.Name = "pushMessageId";
                field.Type = TType.String;
                field.ID = 2;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(PushMessageId);
                oprot.WriteFieldEnd();
                oprot.WriteFieldStop();
                oprot.WriteStructEnd();
              }

              public override string ToString() {
                StringBuilder __sb = new StringBuilder("HonorPointNotificationTier(");
                __sb.Append(", Amount: ");
                __sb.Append(Amount);
                __sb.Append(", PushMessageId: ");
                __sb.Append(PushMessageId);
                __sb.Append(")");
                return __sb.ToString();
              }

            }

            }
