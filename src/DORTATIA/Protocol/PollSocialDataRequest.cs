using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Protocol
{
  /// <summary>
  /// Asks for the social data that may have changed (socialdata/poll), with the poll tags the
  /// profile last gave.
  /// </summary>
  [Serializable]
  public class PollSocialDataRequest : TAbstractBase, TBase
  {
    private List<string> _socialPollTags;

    /// <summary>
    /// __isset separates a list that was assigned from one never touched. The setter marks it even
    /// when given null.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool socialPollTags;
    }

    public PollSocialDataRequest() {
    }

    [DataMember(Index = 1)]
    public List<string> SocialPollTags {
      get {
        return _socialPollTags;
      }
      set {
        __isset.socialPollTags = true;
        this._socialPollTags = value;
      }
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
          case 1:
            if (field.Type == TType.List) {
              {
                // Each field 1 on the wire builds a new list, so if the field is repeated only the
                // last list's tags are kept. An empty wire list still counts as set.
                SocialPollTags = new List<string>();
                TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  string _elem2;
                  _elem2 = iprot.ReadString();
                  SocialPollTags.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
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
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("PollSocialDataRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Field 1 is left out when the list is null or was never assigned. An assigned empty list is
      // still written, as a list of zero strings.
      if (SocialPollTags != null && __isset.socialPollTags) {
        field.Name = "socialPollTags";
        field.Type = TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.String, SocialPollTags.Count));
          foreach (string _iter3 in SocialPollTags)
          {
            oprot.WriteString(_iter3);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("PollSocialDataRequest(");
      // Same test as Write, so the text shows the tags exactly when they would be sent.
      if (SocialPollTags != null && __isset.socialPollTags) {
        __sb.Append("SocialPollTags: ");
        __sb.Append(SocialPollTags);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
