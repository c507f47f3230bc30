using System;
using System.Collections.Generic;

namespace DORTATIA.Config {
	/// <summary>
	/// A provider as seen by expressions: SharedExpressionContext.Push puts one on the shared stack
	/// and Dispose takes it off again, so pushes are scoped with using. GetContext hands out one that
	/// is not on the stack, for reading and changing the variables its source owns.
	/// The change methods name a variable by its ExprVar id. bindings, when given, can send the
	/// change to another provider: an entry keyed by the variable's ContextOwner name ("Hero",
	/// "Enemy", ...) whose value is an IExpressionContextProvider is written instead of source.
	/// </summary>
	public class ExpressionContext : IDisposable {
		private SharedExpressionContext pushedOn;

		public IExpressionContextProvider source { get; private set; }

		internal ExpressionContext(IExpressionContextProvider source, SharedExpressionContext pushedOn) {
			this.source = source;
			this.pushedOn = pushedOn;
		}

		/// <summary>
		/// Takes this context off the shared stack; a second call, or one on a context that was
		/// never pushed, does nothing.
		/// </summary>
		public void Dispose() {
			if (pushedOn != null) {
				pushedOn.Pop(this);
				pushedOn = null;
			}
		}

		/// <summary>
		/// The variable's current value, or its default when it has not been set.
		/// </summary>
		public double Get(string varId, Dictionary<string, object> bindings = null) {
			double value;
			if (Target(varId, bindings).exprVars.TryGetValue(varId, out value)) {
				return value;
			}
			return SharedExpressionContext.instance.DefaultValue(varId);
		}

		public void Set(string varId, double value, Dictionary<string, object> bindings) {
			Target(varId, bindings).exprVars[varId] = value;
		}

		public void Add(string varId, double value, Dictionary<string, object> bindings) {
			Set(varId, Get(varId, bindings) + value, bindings);
		}

		public void Sub(string varId, double value, Dictionary<string, object> bindings) {
			Set(varId, Get(varId, bindings) - value, bindings);
		}

		public void Scale(string varId, double value, Dictionary<string, object> bindings) {
			Set(varId, Get(varId, bindings) * value, bindings);
		}

		/// <summary>
		/// Keeps the value within [min, max]; min wins when they cross.
		/// </summary>
		public void Clamp(string varId, double min, double max, Dictionary<string, object> bindings) {
			Set(varId, Math.Max(Math.Min(Get(varId, bindings), max), min), bindings);
		}

		/// <summary>
		/// Forgets the value, so the variable reads as its default again.
		/// </summary>
		public void Reset(string varId, Dictionary<string, object> bindings) {
			Target(varId, bindings).exprVars.Remove(varId);
		}

		private IExpressionContextProvider Target(string varId, Dictionary<string, object> bindings) {
			if (bindings != null) {
				ExprVar exprVar = SharedExpressionContext.instance.GetVar(varId);
				object bound;
				if (exprVar != null && bindings.TryGetValue(exprVar.ContextOwner.ToString(), out bound) && bound is IExpressionContextProvider) {
					return (IExpressionContextProvider)bound;
				}
			}
			return source;
		}
	}
}
