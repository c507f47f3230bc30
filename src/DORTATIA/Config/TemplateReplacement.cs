using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
  /// <summary>
  /// One symbol of a template and what replaces it.
  /// </summary>
  [Serializable]
  public partial class TemplateReplacement : TAbstractBase, TBase
  {

    /// <summary>
    /// Both fields are required, so there is no Isset struct here.
    /// </summary>
    public TemplateReplacement() {
    }

    [DataMember(Index = 1)]
    public string SymbolId { get; set; }

    [DataMember(Index = 2)]
    public string Replacement { get; set; }

    public void Read (TProtocol iprot)
    {
      // Both flags must be true once the struct ends. Either field missing throws INVALID_DATA.
      bool isset_symbolId = false;
      bool isset_replacement = false;
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String) {
              SymbolId = iprot.ReadString();
              isset_symbolId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // If field 2 arrives with another wire type, it is skipped and isset_replacement stays
            // false, so the read throws.
            if (field.Type == TType.String) {
              Replacement = iprot.ReadString();
              isset_replacement = true;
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
      if (!isset_symbolId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_replacement)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("TemplateReplacement");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "symbolId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // Both fields are written with no null check, matching both being required on read.
      oprot.WriteString(SymbolId);
      oprot.WriteFieldEnd();
      field.Name = "replacement";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Replacement);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("TemplateReplacement(");
      __sb.Append(", SymbolId: ");
      __sb.Append(SymbolId);
      __sb.Append(", Replacement: ");
      __sb.Append(Replacement);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
