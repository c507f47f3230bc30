/*
 * Defines a Thrift struct with no fields. Read skips every incoming field until the stop marker,
 * and Write emits only a stop marker, so whatever the stream carried is not kept and an instance
 * always serializes as an empty struct.
 */
using System;
using System.Text;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
  /// <summary>
  /// Settings that override the default properties of the box
  /// </summary>
  [Serializable]
  public class LootBoxMutatorSettings : TAbstractBase, TBase
  {

    public LootBoxMutatorSettings() {
    }

    public void Read (TProtocol iprot)
    {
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
          default: 
            // All IDs reach this branch and are consumed by their wire type.
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("LootBoxMutatorSettings");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("LootBoxMutatorSettings(");
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
