/*
 * Declares a contract that collects battle and board activations, returns them as lists, clears
 * them or removes one by index, adds gem counts and supplies an effects prefab.
 */
using System.Collections.Generic;
using UnityEngine;

namespace DORTATIA
{
	public interface SkillProducer
	{
		#region FX
		void AddBattleActivation(ConsumableBattleMechanic a);

		void AddBoardActivation(ConsumableBoardMechanic a);

		List<ConsumableBattleMechanic> GetBattleActivations();

		List<ConsumableBoardMechanic> GetBoardActivations();

		void ClearBattleActivations();

		void ClearBoardActivations();

		void RemoveBoardActivation(int index);

		void AddGemCount(int count);

		GameObject GetFXPrefab();
		#endregion
	}
}
