using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;

namespace DORTATIA.Protocol.GuildWar
{
  /// <summary>
  /// No fields: the viewed flag comes back as a profile update.
  /// </summary>
  [Serializable]
  public partial class GuildWarSeasonViewedResultsResponse : TAbstractBase, TBase
  {
    public GuildWarSeasonViewedResultsResponse() {
    }

    /// <summary>
    /// With no known fields, every field is skipped, so a body with extra fields still reads as an
    /// empty response.
    /// </summary>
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
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("GuildWarSeasonViewedResultsResponse");
      oprot.WriteStructBegin(struc);
      // Writes only the stop marker.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("GuildWarSeasonViewedResultsResponse(");
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
