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
  /// How a guild join type is shown when creating or editing a guild.
  /// </summary>
  [Serializable]
  public partial class GuildJoinTypeDisplay : TAbstractBase, TBase
  {
    private LocalizedString _display;
    private int _displayOrder;

    /// <summary>
    /// Flags cover Display and DisplayOrder; GuildJoinType is required and has none.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool display;
      public bool displayOrder;
    }

    public GuildJoinTypeDisplay() {
    }

    [DataMember(Index = 1)]
    public GuildJoinType GuildJoinType { get; set; }

    [DataMember(Index = 2)]
    public LocalizedString Display {
      get {
        return _display;
      }
      set {
        __isset.display = true;
        this._display = value;
      }
    }

    /// <summary>
    /// Unset, this reads as 0, the same as a configured 0; __isset.displayOrder tells them apart.
    /// </summary>
    [DataMember(Index = 3)]
    public int DisplayOrder {
      get {
        return _displayOrder;
      }
      set {
        __isset.displayOrder = true;
        this._displayOrder = value;
      }
    }

    /// <summary>
    /// Unknown ids and mismatched types are skipped, and fields absent from the input keep any
    /// earlier value.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_guildJoinType = false;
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
            if (field.Type == TType.I32) {
              // The cast keeps any int, including values with no GuildJoinType member.
              GuildJoinType = (GuildJoinType)iprot.ReadI32();
              isset_guildJoinType = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              // A fresh LocalizedString is made for each occurrence, so a repeated field replaces
              // the old one rather than merging into it.
              Display = new LocalizedString();
              Display.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              DisplayOrder = iprot.ReadI32();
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
      // Only GuildJoinType is required, so a struct carrying just that field reads successfully.
      if (!isset_guildJoinType)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("GuildJoinTypeDisplay");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "guildJoinType";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)GuildJoinType);
      oprot.WriteFieldEnd();
      // Display is written only when it is flagged and non-null, so a null set through the setter
      // is dropped.
      if (Display != null && __isset.display) {
        field.Name = "display";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        Display.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.displayOrder) {
        field.Name = "displayOrder";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DisplayOrder);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("GuildJoinTypeDisplay(");
      __sb.Append(", GuildJoinType: ");
      __sb.Append(GuildJoinType);
      if (Display != null && __isset.display) {
        __sb.Append(", Display: ");
        __sb.Append(Display == null ? "<null>" : Display.ToString());
      }
      if (__isset.displayOrder) {
        __sb.Append(", DisplayOrder: ");
        __sb.Append(DisplayOrder);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
