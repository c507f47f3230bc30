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
  /// One state of a tutorial; states of one tutorial share a root state.
  /// </summary>
  [Serializable]
  public partial class TutorialState : IConfigSetup, TAbstractBase, TBase
  {
    private string _rootTutorialStateId;

    /// <summary>
    /// Only the root id is optional. When it is absent, Setup takes this state as its own root.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool rootTutorialStateId;
    }

    public TutorialState() {
    }

    [DataMember(Index = 1)]
    public string TutorialStateId { get; set; }

    [DataMember(Index = 2)]
    public string RootTutorialStateId {
      get {
        return _rootTutorialStateId;
      }
      set {
        __isset.rootTutorialStateId = true;
        this._rootTutorialStateId = value;
      }
    }

    public void Read (TProtocol iprot)
    {
      // TutorialStateId is required. A missing one throws after the struct has been read through.
      bool isset_tutorialStateId = false;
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
              TutorialStateId = iprot.ReadString();
              isset_tutorialStateId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              RootTutorialStateId = iprot.ReadString();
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
      if (!isset_tutorialStateId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("TutorialState");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "tutorialStateId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(TutorialStateId);
      oprot.WriteFieldEnd();
      // The root id is written only when assigned and non-null, so a state that is its own root
      // stays without field 2.
      if (RootTutorialStateId != null && __isset.rootTutorialStateId) {
        field.Name = "rootTutorialStateId";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(RootTutorialStateId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("TutorialState(");
      __sb.Append(", TutorialStateId: ");
      __sb.Append(TutorialStateId);
      if (RootTutorialStateId != null && __isset.rootTutorialStateId) {
        __sb.Append(", RootTutorialStateId: ");
        __sb.Append(RootTutorialStateId);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Resolved in Setup: the state named by RootTutorialStateId, or this state when none is named.
    /// </summary>
    public TutorialState root;

    /// <summary>
    /// Run Setup after data.TutorialStates is filled, because RootTutorialStateId must name a key
    /// there. Only one step is taken: if the named root itself names a root, that second root is
    /// not followed.
    /// </summary>
    public void Setup(Data data) {
      root = RootTutorialStateId != null ? data.TutorialStates[RootTutorialStateId] : this;
    }

  }
}
