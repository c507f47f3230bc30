using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;

namespace DORTATIA.Config
{
  /// <summary>
  /// A formula from the config: Terms in infix order (see ExprOp). Compile turns them into
  /// postfix once and binds the variables; evaluated computes the value from the shared
  /// expression context each time it is read. Hash identifies the formula by its terms, so
  /// equal formulas share one hash.
  /// </summary>
  [Serializable]
  public class Expression : TAbstractBase, TBase
  {
    /// <summary>
    /// The skill that last loaded the runtime values, so BattleSkill can skip reloading them.
    /// </summary>
    public static object lastLoader { get; set; }

    /// <summary>
    /// Copies runtime values (HP, ATK, pRHP, GEMS, ...) into the shared context's runtime
    /// variables, where Var terms of Runtime variables read them.
    /// </summary>
    public static void LoadExprContext(Dictionary<string, double> context)
    {
      SharedExpressionContext.instance.LoadRuntime(context);
    }

    [NonSerialized]
    private List<ExprTerm> postfix;

    public Expression()
    {
      this.Terms = new List<ExprTerm>();
    }

    public Expression(double value) : this()
    {
      var term = new ExprTerm(ExprOp.Constant);
      term.Constant = value;
      this.Terms.Add(term);
    }

    [DataMember(Index = 1)]
    public List<ExprTerm> Terms { get; set; }

    public int Hash
    {
      get
      {
        unchecked
        {
          int hash = (int)2166136261;
          foreach (var term in Terms)
          {
            hash = (hash ^ (int)term.Stat) * 16777619;
            hash = (hash ^ term.Constant.GetHashCode()) * 16777619;
            hash = (hash ^ (term.Literal == null ? 0 : StableHash(term.Literal))) * 16777619;
          }
          return hash;
        }
      }
    }

    private static int StableHash(string text)
    {
      unchecked
      {
        int hash = 17;
        foreach (char c in text)
        {
          hash = hash * 31 + c;
        }
        return hash;
      }
    }

    /// <summary>
    /// Orders the terms for evaluation (operators by precedence, Exp right to left, a function on
    /// the operand or parenthesised group right after it) and binds Var and Default terms to
    /// their ExprVar in vars. Returns this expression. Unbalanced parentheses throw.
    /// </summary>
    public Expression Compile(Dictionary<string, ExprVar> vars)
    {
      if (vars != null)
      {
        SharedExpressionContext.instance.ExpressionVars = vars;
      }
      var output = new List<ExprTerm>();
      var ops = new Stack<ExprTerm>();
      for (int i = 0; i < Terms.Count; i++)
      {
        var term = Terms[i];
        switch (term.OP)
        {
          case 0:
            output.Add(term);
            PopFunctions(ops, output);
            break;
          case 1:
            if (term.Stat == ExprOp.Var || term.Stat == ExprOp.Default)
            {
              string name = term.Literal;
              if (name == null && i + 1 < Terms.Count && Terms[i + 1].Stat == ExprOp.Literal)
              {
                name = Terms[++i].Literal;
              }
              var bound = new ExprTerm(term.Stat);
              bound.Literal = name;
              ExprVar exprVar = null;
              if (name != null && vars != null) vars.TryGetValue(name, out exprVar);
              bound.exprVar = exprVar;
              term.exprVar = exprVar;
              output.Add(bound);
              PopFunctions(ops, output);
            }
            else
            {
              ops.Push(term);
            }
            break;
          case 5:
            throw new UnityEngine.UnityException("Literal without Var or Default in expression");
          case -1:
            ops.Push(term);
            break;
          case -2:
            while (ops.Count > 0 && ops.Peek().OP != -1)
            {
              output.Add(ops.Pop());
            }
            if (ops.Count == 0)
            {
              throw new UnityEngine.UnityException("Unbalanced ) in expression");
            }
            ops.Pop();
            PopFunctions(ops, output);
            break;
          default:
            while (ops.Count > 0 && ops.Peek().OP >= 2 &&
              (ops.Peek().OP > term.OP || (ops.Peek().OP == term.OP && term.leftAssoc)))
            {
              output.Add(ops.Pop());
            }
            ops.Push(term);
            break;
        }
      }
      while (ops.Count > 0)
      {
        var op = ops.Pop();
        if (op.OP == -1)
        {
          throw new UnityEngine.UnityException("Unbalanced ( in expression");
        }
        output.Add(op);
      }
      postfix = output;
      return this;
    }

    private static void PopFunctions(Stack<ExprTerm> ops, List<ExprTerm> output)
    {
      while (ops.Count > 0 && ops.Peek().OP == 1)
      {
        output.Add(ops.Pop());
      }
    }

    /// <summary>
    /// The value now. An expression not yet compiled compiles against no variables first. An
    /// empty expression is 0.
    /// </summary>
    public double evaluated
    {
      get
      {
        if (postfix == null)
        {
          Compile(null);
        }
        var stack = new Stack<double>();
        foreach (var term in postfix)
        {
          switch (term.Stat)
          {
            case ExprOp.Var:
              stack.Push(SharedExpressionContext.instance.GetContext(term.Literal).Get(term.Literal));
              break;
            case ExprOp.Default:
              stack.Push(SharedExpressionContext.instance.DefaultValue(term.Literal));
              break;
            case ExprOp.Floor: stack.Push(Math.Floor(stack.Pop())); break;
            case ExprOp.Round: stack.Push(Math.Round(stack.Pop())); break;
            case ExprOp.Ceil: stack.Push(Math.Ceiling(stack.Pop())); break;
            case ExprOp.Rand: stack.Push(UnityEngine.Random.Range(0f, (float)stack.Pop())); break;
            case ExprOp.Add: case ExprOp.Sub: case ExprOp.Mul: case ExprOp.Div: case ExprOp.Exp:
            case ExprOp.iSub: case ExprOp.iDiv: case ExprOp.iExp:
            {
              double right = stack.Pop();
              double left = stack.Pop();
              stack.Push(Apply(term.Stat, left, right));
              break;
            }
            default:
              stack.Push(term.Value);
              break;
          }
        }
        return stack.Count > 0 ? stack.Pop() : 0;
      }
    }

    private static double Apply(ExprOp op, double left, double right)
    {
      switch (op)
      {
        case ExprOp.Add: return left + right;
        case ExprOp.Sub: return left - right;
        case ExprOp.Mul: return left * right;
        case ExprOp.Div: return left / right;
        case ExprOp.Exp: return Math.Pow(left, right);
        case ExprOp.iSub: return right - left;
        case ExprOp.iDiv: return right / left;
        case ExprOp.iExp: return Math.Pow(right, left);
      }
      return 0;
    }

    /// <summary>
    /// Compares a count against this expression: gte passes when from &gt;= the value.
    /// </summary>
    public bool CompareFrom(ComparisonType compare, int from)
    {
      double value = evaluated;
      switch (compare)
      {
        case ComparisonType.eq: return from == value;
        case ComparisonType.ne: return from != value;
        case ComparisonType.lt: return from < value;
        case ComparisonType.lte: return from <= value;
        case ComparisonType.gt: return from > value;
        case ComparisonType.gte: return from >= value;
      }
      return false;
    }

    public static implicit operator double(Expression e) { return e.evaluated; }
    public static explicit operator int(Expression e) { return (int)e.evaluated; }
    public static explicit operator float(Expression e) { return (float)e.evaluated; }

    public static bool operator <(Expression a, Expression b) { return a.evaluated < b.evaluated; }
    public static bool operator >(Expression a, Expression b) { return a.evaluated > b.evaluated; }
    public static bool operator <=(Expression a, Expression b) { return a.evaluated <= b.evaluated; }
    public static bool operator >=(Expression a, Expression b) { return a.evaluated >= b.evaluated; }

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
                Terms = new List<ExprTerm>();
                TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  ExprTerm _elem2 = new ExprTerm();
                  _elem2.Read(iprot);
                  Terms.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default:
            // Field 2 (hash) is derived from the terms, so it is skipped with any unknown field.
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      postfix = null;
    }

    /// <summary>
    /// Writes the terms and the hash; TemplateDictionaryBuilder reads the "hash" field to find the
    /// compiled expression.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Expression");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (Terms != null) {
        field.Name = "terms";
        field.Type = TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, Terms.Count));
          foreach (ExprTerm _iter3 in Terms)
          {
            _iter3.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      field.Name = "hash";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Hash);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Expression(");
      __sb.Append("Terms: ");
      __sb.Append(Terms == null ? "<null>" : Terms.Count.ToString());
      __sb.Append(", Hash: ");
      __sb.Append(Hash);
      __sb.Append(")");
      return __sb.ToString();
    }
  }
}
