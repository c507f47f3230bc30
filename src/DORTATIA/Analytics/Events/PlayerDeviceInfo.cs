/*
 * Holds one analytics event describing a player's device, with CPU and GPU as strings and RAM as a
 * long, and converts it to and from Thrift. Ec and En are required and default to "Player" and
 * "Device Info". The three device fields are optional, and their setters track them in __isset.
 * Read fills the instance field by field and skips unknown or mistyped ones; once the struct ends,
 * it throws if field 1 or 2 was never read. Write and ToString share one rule: a string needs its
 * flag set and a non-null value, while Ram needs only its flag.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Analytics.Events
{
  /// <summary>
  /// Indicates a player's device spec
  /// </summary>
  [Serializable]
  public class PlayerDeviceInfo : TAbstractBase, TBase
  {
    /// <summary>
    /// Event Category
    /// </summary>
    [DataMember(Index = 1)]
    public string Ec { get; set; }
    /// <summary>
    /// Event Name
    /// </summary>
    [DataMember(Index = 2)]
    public string En { get; set; }
    /// <summary>
    /// The processor
    /// </summary>
    private string _cpu;
    /// <summary>
    /// Setting Cpu raises __isset.cpu even when the value is null, but a null value is still left
    /// out of Write.
    /// </summary>
    [DataMember(Index = 3)]
    public string Cpu
    {
      get
      {
        return _cpu;
      }
      set
      {
        __isset.cpu = true;
        this._cpu = value;
      }
    }

    /// <summary>
    /// The graphics card
    /// </summary>
    private string _gpu;
    [DataMember(Index = 4)]
    public string Gpu
    {
      get
      {
        return _gpu;
      }
      set
      {
        __isset.gpu = true;
        this._gpu = value;
      }
    }

    /// <summary>
    /// The RAM
    /// </summary>
    private long _ram;
    /// <summary>
    /// Ram is sent whenever its flag is set, including a value of 0.
    /// </summary>
    [DataMember(Index = 5)]
    public long Ram
    {
      get
      {
        return _ram;
      }
      set
      {
        __isset.ram = true;
        this._ram = value;
      }
    }


    /// <summary>
    /// Read never resets these flags, so on a reused instance the values and flags from an earlier
    /// read stay when new input omits them.
    /// </summary>
    public Isset __isset;

    public PlayerDeviceInfo() {
      this.Ec = "Player";
      this.En = "Device Info";
    }

    public PlayerDeviceInfo(string ec, string en) : this() {
      this.Ec = ec;
      this.En = en;
    }

    [Serializable]
    public struct Isset {
      public bool cpu;
      public bool gpu;
      public bool ram;
    }

    public void Read (TProtocol iprot)
    {
      // Required fields use locals because Ec and En carry no flag.
      bool isset_ec = false;
      bool isset_en = false;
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
            if (field.Type == TType.String) {
              Ec = iprot.ReadString();
              isset_ec = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              En = iprot.ReadString();
              isset_en = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              Cpu = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              Gpu = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            // Ram must arrive as I64; any other type is skipped and Ram keeps its prior value and
            // flag.
            if (field.Type == TType.I64) {
              Ram = iprot.ReadI64();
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
      // Runs after ReadStructEnd, so a missing Ec or En fails only after the whole struct has been
      // consumed.
      if (!isset_ec)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_en)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("PlayerDeviceInfo");
      oprot.WriteStructBegin(struc);
      // One TField is reused; its name, type and ID are reset before each WriteFieldBegin.
      TField field = new TField();
      field.Name = "ec";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Ec);
      oprot.WriteFieldEnd();
      field.Name = "en";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(En);
      oprot.WriteFieldEnd();
      // Example: with Cpu set to null and Gpu set to a name, Write emits fields 1, 2 and 4. Cpu's
      // flag is raised, but its value is null, so field 3 is left out.
      if (Cpu != null && __isset.cpu) {
        field.Name = "cpu";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Cpu);
        oprot.WriteFieldEnd();
      }
      if (Gpu != null && __isset.gpu) {
        field.Name = "gpu";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Gpu);
        oprot.WriteFieldEnd();
      }
      if (__isset.ram) {
        field.Name = "ram";
        field.Type = TType.I64;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Ram);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("PlayerDeviceInfo(");
      // Every part is prefixed with ", ". The defaults with Ram = 8 give "PlayerDeviceInfo(, Ec:
      // Player, En: Device Info, Ram: 8)".
      __sb.Append(", Ec: ");
      __sb.Append(Ec);
      __sb.Append(", En: ");
      __sb.Append(En);
      if (Cpu != null && __isset.cpu) {
        __sb.Append(", Cpu: ");
        __sb.Append(Cpu);
      }
      if (Gpu != null && __isset.gpu) {
        __sb.Append(", Gpu: ");
        __sb.Append(Gpu);
      }
      if (__isset.ram) {
        __sb.Append(", Ram: ");
        __sb.Append(Ram);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
