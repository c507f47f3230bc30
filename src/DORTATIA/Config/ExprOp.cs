namespace DORTATIA.Config {
    /// <summary>
    /// What one term of a skill formula is: an operator, a parenthesis, a function, a variable, a
    /// literal, or a stat value (see ExprTerm.OP for how each binds).
    /// </summary>
    public enum ExprOp {
        ATK,
        DEF,
        HP,
        LVL,
        POW,
        ORD,
        bATK,
        bHP,
        Add,
        Sub,
        Mul,
        Div,
        Exp,
        iSub,
        iDiv,
        iExp,
        Open,
        Close,
        Floor,
        Round,
        Ceil,
        Rand,
        Var,
        Default,
        Literal,
    }
}
