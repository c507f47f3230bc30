/*
 * Wraps a single required integer, the last used team index, sent as Thrift field 10. Read throws
 * INVALID_DATA when the stream lacks it, and Write always emits it.
 */
namespace DORTATIA.Profile
{
  using Thrift;
  using System;
  using System.Text;
  using Thrift.Protocol;

  [Serializable]
  public class Preferences : TAbstractBase, TBase
  {
    public Preferences() {
    }

    /// <summary>
    /// No range check is made, so a negative value passes through Read and Write unchanged.
    /// </summary>
    public Preferences(int lastUsedTeamIndex) : this() {
      this.LastUsedTeamIndex = lastUsedTeamIndex;
    }

    [DataMemberAttribute(Index = 10)]
    public int LastUsedTeamIndex { get; set; }

    public void Read (TProtocol iprot)
    {
      TField field;
      iprot.ReadStructBegin();
      bool isset_lastUsedTeamIndex = false;
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          // Only ID 10 with type I32 is accepted; anything else is skipped.
          case 10:
            if (field.Type == TType.I32) {
              LastUsedTeamIndex = iprot.ReadI32();
              isset_lastUsedTeamIndex = true;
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
      // An empty struct, holding just a Stop marker, is rejected here because the only field is
      // required.
      if (!isset_lastUsedTeamIndex)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Preferences");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "lastUsedTeamIndex";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      // An object built with the parameterless constructor writes 0 here.
      oprot.WriteI32(LastUsedTeamIndex);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Preferences(");
      __sb.Append(", LastUsedTeamIndex: ");
      __sb.Append(LastUsedTeamIndex);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
