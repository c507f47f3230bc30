/*
 * Represents one token of an arithmetic expression, such as an operator, a parenthesis, a function
 * or variable, a literal or a numeric value, identified by Stat and carried over Thrift. OP turns
 * Stat into a precedence level and leftAssoc derives associativity from it. Value yields a number
 * only for level-0 tokens, from Constant or from the shared expression context. Constant and
 * Literal are optional and tracked by __isset, so Write emits only what was set.
 */
namespace DORTATIA.Config {
  [System.Serializable]
  public class ExprTerm : Thrift.Protocol.TAbstractBase,  Thrift.Protocol.TBase {
    public ExprTerm() {
    }

    public ExprTerm(ExprOp stat) : this() {
      this.Stat = stat;
    }

    /** Describes either an operator or value
      *  <0 : parentheses
      *  2 : plus, minus
      *  3 : times, divide
      *  4 : exponent
      *  1 : functions and variables
      *  5 : literals
      *  0 : values
      */
    public int OP {
      // The i-prefixed operators share the levels of Sub, Div and Exp; any Stat not listed,
      // including integers with no named member, falls to 0 and counts as a value.
      get {
        switch(Stat) {
        case ExprOp.Add: case ExprOp.Sub: return 2;
        case ExprOp.Mul: case ExprOp.Div: return 3;
        case ExprOp.Exp: return 4;
        case ExprOp.Open: return -1;
        case ExprOp.Close: return -2;
        case ExprOp.Floor: case ExprOp.Round: case ExprOp.Ceil: case ExprOp.Rand: 
          return 1;
        case ExprOp.Var: return 1;
        case ExprOp.Default: return 1;
        case ExprOp.Literal: return 5;
        case ExprOp.iSub: return 2;
        case ExprOp.iDiv: return 3;
        case ExprOp.iExp: return 4;
        default: return 0;
        }
      }
    }

    /// <summary>
    /// False only at level 4, so Exp and iExp are the right-associative operators.
    /// </summary>
    public bool leftAssoc { get { return !(OP == 4); } } 

    public ExprVar exprVar { get; internal set; }

    public double Value {
      get {
        // Only level-0 tokens have values; functions, variables and literals are level 1 or 5 and
        // throw here.
        if(OP != 0) {
          throw new UnityEngine.UnityException("Operators do not have values");
        }
        // The enum member with underlying value 0 is the inline constant; every other value-level
        // Stat is looked up in SharedExpressionContext.instance by its Stat.
        if(Stat == 0) {
          return Constant;
        }
        return SharedExpressionContext.instance[Stat];
      }
    }

    [DataMember(Index=1)]
    public ExprOp Stat { get; set; }

    [DataMember(Index=2)]
    public double Constant {
      get {
        return _constant;
      }
      set {
        // The flag is set on any assignment, including 0, so presence is tracked apart from the
        // default value.
        __isset.constant = true;
        this._constant = value;
      }
    }
    private double _constant;

    [DataMember(Index=3)]
    public string Literal {
      get {
        return _literal;
      }
      set {
        __isset.literal = true;
        this._literal = value;
      }
    }
    private string _literal;


    [System.Serializable]
    public struct Isset {
      public bool constant;
      public bool literal;
    }

    /// <summary>
    /// Read assigns through the setters, so these flags mirror which optional fields were on the
    /// wire.
    /// </summary>
    public Isset __isset;

    public void Read (Thrift.Protocol.TProtocol iprot) {
      bool isset_stat = false;
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // The integer is cast without range checking; unknown values become Stat values that
              // OP treats as level 0.
              Stat = (ExprOp)iprot.ReadI32();
              isset_stat = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Double) {
              Constant = iprot.ReadDouble();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              Literal = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // Only Stat is required; a struct without it throws INVALID_DATA after the whole struct is
      // consumed.
      if (!isset_stat)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ExprTerm");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      field.Name = "stat";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Stat);
      oprot.WriteFieldEnd();
      if (__isset.constant) {
        field.Name = "constant";
        field.Type = Thrift.Protocol.TType.Double;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(Constant);
        oprot.WriteFieldEnd();
      }
      // Literal needs both the flag and a non-null string, since assigning null still sets the
      // flag.
      if (Literal != null && __isset.literal) {
        field.Name = "literal";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Literal);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ExprTerm(");
      __sb.Append(", Stat: ");
      __sb.Append(Stat);
      // Lists optional fields only when Write would serialize them.
      if (__isset.constant) {
        __sb.Append(", Constant: ");
        __sb.Append(Constant);
      }
      if (Literal != null && __isset.literal) {
        __sb.Append(", Literal: ");
        __sb.Append(Literal);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
