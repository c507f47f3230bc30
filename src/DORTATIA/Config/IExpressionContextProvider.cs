using System.Collections.Generic;

namespace DORTATIA.Config {
	/// <summary>
	/// Something expressions can read from: a battle, a hero, an enemy, a skill. Stats come from
	/// TryGetValue, expression variables from exprVars. A provider that lacks a value defers to its
	/// parentSource.
	/// </summary>
	public interface IExpressionContextProvider {
		/// <summary>
		/// The provider asked next for what this one lacks, or null.
		/// </summary>
		IExpressionContextProvider parentSource { get; }

		/// <summary>
		/// The kind of provider; an ExprVar whose ContextOwner matches lives in this provider's
		/// exprVars.
		/// </summary>
		ExprVarType providerType { get; }

		/// <summary>
		/// The current values of the expression variables this provider owns. A missing id has its
		/// ExprVar's default value.
		/// </summary>
		Dictionary<string, double> exprVars { get; }

		bool TryGetValue(ExprOp key, out double value);
	}
}
