/*
 * Defines a Thrift struct with no fields of its own. Read consumes and skips every incoming field
 * until the stop marker, and Write emits only a stop marker, so any content in the stream is
 * dropped on a round trip.
 */
using System;
using System.Text;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
  /// <summary>
  /// loot boxes are unique wards of a certain type
  /// </summary>
  [Serializable]
  public class LootBoxContent : TAbstractBase, TBase
  {

    public LootBoxContent() {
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
          // Every field ID lands here and is discarded after being skipped by its wire type.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("LootBoxContent");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("LootBoxContent(");
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
