using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Protocol
{
  /// <summary>
  /// A skipped loot box; the box's new state comes back as a profile change.
  /// </summary>
  [Serializable]
  public partial class SkipLootBoxResponse : TAbstractBase, TBase
  {
    public SkipLootBoxResponse() {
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
          // Every field is skipped, so an answer carrying fields unknown here reads without error.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("SkipLootBoxResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Only the stop marker is written; the box's new state travels in the profile update.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("SkipLootBoxResponse(");
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
