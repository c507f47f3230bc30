/*
 * Holds one button record, made of a display text, an action code and an optional url, and
 * converts it to and from the Thrift wire format. Read fills the properties field by field and
 * rejects a struct that lacks display or action. Write always emits those two, and emits the url
 * only when it was assigned a non-null value. The Isset flag raised by the Url setter is what
 * links the two methods.
 */
using System;
using System.Linq;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using UnityEngine;

namespace DORTATIA.Protocol
{
  [Serializable]
  public class ErrorButton : TAbstractBase, TBase {
    /// <summary>
    /// Not used by Read, Write or ToString, so it is never carried over the wire and only exists on
    /// the local instance.
    /// </summary>
    public System.Action<object> actionCallback;

    private string _url;

    /// <summary>
    /// Tracks which optional fields have been assigned. Only Url has a flag, because Display and
    /// Action are required.
    /// </summary>
    public Isset __isset;

    public ErrorButton()
    {
    }

    public ErrorButton(string display, ErrorButtonAction action) : this()
    {
      this.Display = display;
      this.Action = action;
    }

    [DataMember(Index = 1)]
    public string Display { get; set; }

    [DataMember(Index = 2)]
    public ErrorButtonAction Action { get; set; }

    [DataMember(Index = 3)]
    public string Url
    {
      get
      {
        return _url;
      }
      set
      {
        // The flag is raised even when value is null, so the flag alone does not mean a url is
        // present. Write and ToString therefore also test for null.
        __isset.url = true;
        this._url = value;
      }
    }

    public void Read(TProtocol iprot)
    {
      bool isset_display = false;
      bool isset_action = false;
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
        {
          break;
        }
        // A known ID with an unexpected wire type is skipped, which leaves its required flag false
        // so the checks after the loop throw. Unknown IDs are skipped without error.
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String)
            {
              Display = iprot.ReadString();
              isset_display = true;
            }
            else
            {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32)
            {
              // The int is cast without a range check, so a number outside the enum's named
              // members is kept as it is.
              Action = (ErrorButtonAction)iprot.ReadI32();
              isset_action = true;
            }
            else
            {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String)
            {
              Url = iprot.ReadString();
            }
            else
            {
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
      // These checks run only after the stop marker and ReadStructEnd, so the whole struct is
      // consumed before a missing required field raises INVALID_DATA.
      if (!isset_display)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_action)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot)
    {
      TStruct struc = new TStruct("ErrorButton");
      oprot.WriteStructBegin(struc);
      // One TField instance is reused, and its Name, Type and ID are overwritten before each
      // WriteFieldBegin.
      TField field = new TField();
      field.Name = "display";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Display);
      oprot.WriteFieldEnd();
      field.Name = "action";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Action);
      oprot.WriteFieldEnd();
      if (Url != null && __isset.url)
      {
        field.Name = "url";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Url);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("ErrorButton(");
      sb.Append(", Display: ");
      sb.Append(Display);
      sb.Append(", Action: ");
      sb.Append((object)Action);
      if (Url != null && __isset.url)
      {
        sb.Append(", Url: ");
        sb.Append(Url);
      }
      sb.Append(")");
      return sb.ToString();
    }

    [Serializable]
    public struct Isset
    {
      public bool url;
    }
  }
}
