/*
 * Describes an expression variable: a required id and context owner, plus two optional values, a
 * default value string and a compiled Expression. The optional values keep backing fields whose
 * setters raise flags in __isset. The two required values are auto-properties, checked with local
 * flags during Read. Write always emits the required fields and emits an optional one only when
 * its flag is raised and it is non-null, so a value never assigned stays out of the output.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
  public class ExprVar : TAbstractBase, TBase
  {
    /// <summary>
    /// Well known not serialized property. Expression value
    /// This is the compiled DefaultValueExpression - used to avoid reparsing expression each use.
    /// </summary>
    [System.NonSerialized]
    private Expression _defaultValueExpression;

    /// <summary>
    /// Backing field for DefaultValue. Assigning it directly bypasses the flag that Write checks.
    /// </summary>
    private string _defaultValue;
    /// <summary>
    /// Presence flags for the two optional fields, raised by their setters; both start false on a
    /// new object.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool defaultValueExpression;
      public bool defaultValue;
    }

    /// <summary>
    /// Unique identifier for this Expression Variable definiton
    /// </summary>
    [DataMember(Index = 1)]
    public string ExprVarId { get; set; }

    [DataMember(Index = 2)]
    public Expression DefaultValueExpression
    {
      get
      {
        return _defaultValueExpression;
      }
      set
      {
        __isset.defaultValueExpression = true;
        this._defaultValueExpression = value;
      }
    }

    /// <summary>
    /// Expression Variable context type.
    /// 
    /// <seealso cref="ExprVarType"/>
    /// </summary>
    [DataMember(Index = 3)]
    public ExprVarType ContextOwner { get; set; }

    /// <summary>
    /// Default value for this variable as a string. This becomes DefaultValueExpression when the config
    /// data is loaded
    /// </summary>
    [DataMember(Index = 12)]
    public string DefaultValue
    {
      get
      {
        return _defaultValue;
      }
      set
      {
        __isset.defaultValue = true;
        this._defaultValue = value;
      }
    }


    public Isset __isset;

    public ExprVar() {
    }

    /// <summary>
    /// Sets only the two required fields, leaving both optional fields unflagged so Write omits
    /// them.
    /// </summary>
    public ExprVar(string exprVarId, ExprVarType contextOwner) : this() {
      this.ExprVarId = exprVarId;
      this.ContextOwner = contextOwner;
    }

    /// <summary>
    /// The required ExprVarId and ContextOwner are tracked with locals and checked after the struct
    /// ends, throwing INVALID_DATA if either is absent. The optional fields 2 and 12 raise their
    /// __isset flags through the setters when present, and their absence is not an error.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_exprVarId = false;
      bool isset_contextOwner = false;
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
              ExprVarId = iprot.ReadString();
              isset_exprVarId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              // A new Expression is created and reads the nested struct in place, replacing any
              // expression assigned earlier.
              DefaultValueExpression = new Expression();
              DefaultValueExpression.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              ContextOwner = (ExprVarType)iprot.ReadI32();
              isset_contextOwner = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.String) {
              // Only the string arrives here. DefaultValueExpression is set only if field 2 is
              // also in the stream, since Read does not derive one from the other.
              DefaultValue = iprot.ReadString();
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
      if (!isset_exprVarId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_contextOwner)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("ExprVar");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "exprVarId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(ExprVarId);
      oprot.WriteFieldEnd();
      // Both the flag and a non-null value are required. A DefaultValueExpression set to null
      // through its setter is flagged but not written.
      if (DefaultValueExpression != null && __isset.defaultValueExpression) {
        field.Name = "defaultValueExpression";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        DefaultValueExpression.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // ContextOwner is written unconditionally between the optional fields, keeping the ascending
      // ID order 1, 2, 3, 12.
      field.Name = "contextOwner";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)ContextOwner);
      oprot.WriteFieldEnd();
      if (DefaultValue != null && __isset.defaultValue) {
        field.Name = "defaultValue";
        field.Type = TType.String;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(DefaultValue);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints the required fields always and the optional ones under the same conditions Write
    /// uses, leaving the expression's text to its own ToString.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("ExprVar(");
      __sb.Append(", ExprVarId: ");
      __sb.Append(ExprVarId);
      if (DefaultValueExpression != null && __isset.defaultValueExpression) {
        __sb.Append(", DefaultValueExpression: ");
        __sb.Append(DefaultValueExpression== null ? "<null>" : DefaultValueExpression.ToString());
      }
      __sb.Append(", ContextOwner: ");
      __sb.Append(ContextOwner);
      if (DefaultValue != null && __isset.defaultValue) {
        __sb.Append(", DefaultValue: ");
        __sb.Append(DefaultValue);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
