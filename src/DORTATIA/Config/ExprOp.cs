namespace DORTATIA.Config {
	/// <summary>
	/// One term of an expression (ExprTerm.Stat). Constant is 0, so an unset term is the number in
	/// ExprTerm.Constant. Stats are values read from the shared expression context; operators,
	/// parentheses and functions are laid out infix and compiled by Expression. The i-operators
	/// take their operands the other way round: a iSub b is b - a.
	/// Var and Default name an ExprVar by the term's Literal, or by the Literal term after them:
	/// Var reads its current value, Default its configured default.
	/// </summary>
	public enum ExprOp {
		Constant = 0,

		HP = 1,
		ATK = 2,
		DEF = 3,
		LVL = 4,
		ORD = 5,
		POW = 6,
		bHP = 7,
		bATK = 8,

		Add = 20,
		Sub = 21,
		Mul = 22,
		Div = 23,
		Exp = 24,
		iSub = 25,
		iDiv = 26,
		iExp = 27,

		Open = 30,
		Close = 31,

		Floor = 40,
		Round = 41,
		Ceil = 42,
		Rand = 43,

		Var = 50,
		Default = 51,
		Literal = 52,
	}
}
