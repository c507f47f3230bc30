/*
 * Declares a contract for a match: a settable type, group and per-affinity values, plus queries
 * for its gems, special gems, upgrade gem, groups, coordinates, board position, critical
 * multiplier, and sequence and generation counts.
 */
using UnityEngine;
using System.Collections.Generic;
using DORTATIA.Config;

namespace DORTATIA
{
	/// <summary>
	/// Match info. Holds the information about a match.
	/// </summary>
	public interface IMatchInfo
	{
		MatchType matchType
		{
			get;
			set;
		}

		MatchGroup matchGroup
		{
			get;
			set;
		}

		/// <summary>
		/// Keyed by AffinityID, so each affinity holds at most one float value.
		/// </summary>
		Dictionary<AffinityID, float> matchValues
		{
			get;
			set;
		}

		int InfoGetMatchLength ();

		List<BoardGem> InfoGetGems ();

		List<BoardGem> InfoGetSpecialGems ();

		float InfoGetCriticalMultiplier ();

		int InfoGetSequenceCount ();

		int InfoGetGeneration ();

		BoardGem InfoGetUpgradeGem ();

		List<MatchGroup> InfoGetMatchGroups ();

		Vector3 InfoGetBoardPos ();

		System.Collections.Generic.ICollection<BoardCoord> InfoGetCoordinates ();

		bool ContainsCoord (BoardCoord target);

		BoardGem InfoGetBoardGem(BoardCoord target);
	}

	/// <summary>
	/// Values run from 0 in declaration order, Group through Armageddon.
	/// </summary>
	public enum MatchType
	{
		Group,
		TeamUp,
		CriticalStrike,
		Armageddon,
	}
}
