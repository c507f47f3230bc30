using System.Collections.Generic;

namespace DORTATIA.Config {
	/// <summary>
	/// The stack of providers expressions read from. Stats go to the most recently pushed provider
	/// that has them (each provider before its parentSource chain); a variable lives in the nearest
	/// provider whose providerType is its ExprVar's ContextOwner. Runtime variables, and those no
	/// pushed provider owns, live in one runtime provider beneath the stack.
	/// </summary>
	public class SharedExpressionContext {
		private static SharedExpressionContext _instance;
		public static SharedExpressionContext instance {
			get {
				if (_instance == null) {
					_instance = new SharedExpressionContext();
				}
				return _instance;
			}
		}

		private readonly List<ExpressionContext> stack = new List<ExpressionContext>();
		private readonly RuntimeProvider runtime = new RuntimeProvider();

		/// <summary>
		/// The config's expression variables by id, set when expressions are compiled against them.
		/// </summary>
		public Dictionary<string, ExprVar> ExpressionVars { get; set; }

		/// <summary>
		/// Named binding sets that skill effects pick by ExprTarget; see ExpressionContext.
		/// </summary>
		public Dictionary<string, Dictionary<string, object>> VarTargetBindingSets { get; private set; }

		private SharedExpressionContext() {
			ExpressionVars = new Dictionary<string, ExprVar>();
			VarTargetBindingSets = new Dictionary<string, Dictionary<string, object>>();
		}

		/// <summary>
		/// Pushes provider on the shared stack until the returned context is disposed. A null
		/// provider pushes nothing.
		/// </summary>
		public static ExpressionContext Push(IExpressionContextProvider provider) {
			return instance.PushExpressionContext(provider);
		}

		public ExpressionContext PushExpressionContext(IExpressionContextProvider provider) {
			if (provider == null) {
				return new ExpressionContext(null, null);
			}
			var context = new ExpressionContext(provider, this);
			stack.Add(context);
			return context;
		}

		internal void Pop(ExpressionContext context) {
			int index = stack.LastIndexOf(context);
			if (index >= 0) {
				stack.RemoveAt(index);
			}
		}

		/// <summary>
		/// The stat from the most recently pushed provider that has it; 0 when none has.
		/// </summary>
		public double this[ExprOp key] {
			get {
				for (int i = stack.Count - 1; i >= 0; i--) {
					for (var provider = stack[i].source; provider != null; provider = provider.parentSource) {
						double value;
						if (provider.TryGetValue(key, out value)) {
							return value;
						}
					}
				}
				return 0;
			}
		}

		/// <summary>
		/// The context holding the variable: the nearest pushed provider of its owner type, or the
		/// runtime provider.
		/// </summary>
		public ExpressionContext GetContext(string varId) {
			ExprVar exprVar = GetVar(varId);
			if (exprVar != null && exprVar.ContextOwner != ExprVarType.Runtime) {
				for (int i = stack.Count - 1; i >= 0; i--) {
					for (var provider = stack[i].source; provider != null; provider = provider.parentSource) {
						if (provider.providerType == exprVar.ContextOwner) {
							return new ExpressionContext(provider, null);
						}
					}
				}
			}
			return new ExpressionContext(runtime, null);
		}

		public ExprVar GetVar(string varId) {
			ExprVar exprVar;
			if (varId != null && ExpressionVars != null && ExpressionVars.TryGetValue(varId, out exprVar)) {
				return exprVar;
			}
			return null;
		}

		/// <summary>
		/// A variable's configured default: its default expression, else its default text read as
		/// a number, else 0.
		/// </summary>
		public double DefaultValue(string varId) {
			ExprVar exprVar = GetVar(varId);
			if (exprVar == null) {
				return 0;
			}
			if (exprVar.DefaultValueExpression != null) {
				return exprVar.DefaultValueExpression.evaluated;
			}
			double value;
			if (!string.IsNullOrEmpty(exprVar.DefaultValue) &&
				double.TryParse(exprVar.DefaultValue, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value)) {
				return value;
			}
			return 0;
		}

		/// <summary>
		/// Copies values into the runtime variables (Expression.LoadExprContext).
		/// </summary>
		internal void LoadRuntime(Dictionary<string, double> values) {
			foreach (var pair in values) {
				runtime.exprVars[pair.Key] = pair.Value;
			}
		}

		private class RuntimeProvider : IExpressionContextProvider {
			private readonly Dictionary<string, double> vars = new Dictionary<string, double>();
			public IExpressionContextProvider parentSource { get { return null; } }
			public ExprVarType providerType { get { return ExprVarType.Runtime; } }
			public Dictionary<string, double> exprVars { get { return vars; } }
			public bool TryGetValue(ExprOp key, out double value) {
				value = 0;
				return false;
			}
		}
	}
}
