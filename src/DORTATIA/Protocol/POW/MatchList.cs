using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Protocol.POW {
  /// <summary>
  /// The match groups made by one move.
  /// </summary>
  [Serializable]
  public class MatchList : TAbstractBase, TBase
  {

    public MatchList() {
    }

    /// <summary>
    /// The caller's list is kept as the same reference, so later changes to it show up in what
    /// Write sends.
    /// </summary>
    public MatchList(List<Match2> matches) : this() {
      this.Matches = matches;
    }

    [DataMember(Index = 1)]
    public List<Match2> Matches { get; set; }

    public void Read (TProtocol iprot)
    {
      bool isset_matches = false;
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
            if (field.Type == TType.List) {
              {
                // Each read builds a new list that replaces the old one. An empty list still
                // counts as present.
                Matches = new List<Match2>();
                TList _list = iprot.ReadListBegin();
                for( int _i = 0; _i < _list.Count; ++_i)
                {
                  Match2 _elem = new Match2();
                  _elem.Read(iprot);
                  Matches.Add(_elem);
                }
                iprot.ReadListEnd();
              }
              isset_matches = true;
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
      if (!isset_matches)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("MatchList");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // A null Matches is left out of the output, and this struct's own Read then rejects that
      // output as missing its required field.
      if (Matches != null) {
        field.Name = "matches";
        field.Type = TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, Matches.Count));
          foreach (Match2 _iter in Matches)
          {
            // A null element makes this call throw.
            _iter.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("MatchList(");
      __sb.Append(", Matches: ");
      // A List's ToString gives its type name, so the elements are not printed.
      __sb.Append(Matches);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
