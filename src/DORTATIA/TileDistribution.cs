/*
 * Holds a weight per Affinity and picks affinities from it in three ways: at random by cumulative
 * weight, as a batch sized in proportion to the weights, or as the next entry in a cycle ordered
 * by weight. The constructor copies the weights and builds two cycles of the positive-weight
 * affinities, one ascending and one descending, both sorted through DistributionCompare. A debug
 * method counts a list of affinities against the weights and logs the differences.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using DORTATIA.Config;

namespace DORTATIA
{
	public class TileDistribution
	{
		#region Private Variables

		/// <summary>
		/// Only positive-weight affinities appear here, in ascending order of weight; the list
		/// below holds the same members in the opposite order.
		/// </summary>
		private List<Affinity> affinitiesIncreasing;
		private List<Affinity> affinitiesDecreasing;

		#endregion

		public TileDistribution(Dictionary<Affinity, float> distribution)
		{
			// The copy must be assigned before sorting, because DistributionCompare reads this
			// property rather than the constructor argument.
			this.distribution = new Dictionary<Affinity, float>(distribution);
			this.affinitiesIncreasing = distribution.Keys.Where(a => distribution[a] > 0f).ToList();
			this.affinitiesIncreasing.Sort(this.DistributionCompare);

			this.affinitiesDecreasing = distribution.Keys.Where(a => distribution[a] > 0f).ToList();
			this.affinitiesDecreasing.Sort((a, b) => this.DistributionCompare(b, a));
		}

		private Dictionary<Affinity, float> distribution { get; set; }

		public Affinity NextLowerProbableAffinity(Affinity affinity)
		{
			int index = 0;
			for (int i = 0; i < this.affinitiesDecreasing.Count; i++)
			{
				if (affinity.AffinityId == this.affinitiesDecreasing[i].AffinityId)
				{
					// Moves to the next entry and wraps to the start after the last. An affinity
					// not found in the list also yields index 0, and an empty list makes the
					// access below throw.
					index = (i + 1) % this.affinitiesDecreasing.Count;
					break;
				}
			}
			return this.affinitiesDecreasing[index];
		}

		public Affinity NextHigherProbableAffinity(Affinity affinity)
		{
			int index = 0;
			for (int i = 0; i < this.affinitiesIncreasing.Count; i++)
			{
				if (affinity.AffinityId == this.affinitiesIncreasing[i].AffinityId)
				{
					index = (i + 1) % this.affinitiesIncreasing.Count;
					break;
				}
			}
			return this.affinitiesIncreasing[index];
		}

		public List<Affinity> NextNAffinities(int n)
		{
			List<Affinity> affinities = new List<Affinity>(n);
			foreach (var item in ConfigManager.Data.Affinities.Values)
			{
				if (this.distribution.ContainsKey(item))
				{
					float amount = this.distribution[item];
					// Floor rounding can leave the batch short of n: weights 0.5, 0.3 and 0.2 with
					// n = 7 give 3, 2 and 1, six in all.
					int numberToAdd = Mathf.FloorToInt(amount * n);
					for (int i = 0; i < numberToAdd; i++)
					{
						affinities.Add(item);
					}
				}
			}
			return affinities;
		}

		public Affinity NextAffinity()
		{
			Affinity newAffinity = null;
			float probability = UnityEngine.Random.value;
			float currentSpot = 0;

			// iterate over sorted list
			List<Affinity> affinities = this.distribution.Keys.ToList();
			affinities.Sort(this.DistributionCompare);

			foreach (Affinity affinity in affinities)
			{
				if (this.distribution.ContainsKey(affinity))
				{
					if (this.distribution[affinity] == 0)
					{
						continue;
					}

					currentSpot += this.distribution[affinity];
				}

				// Weights are summed in ascending order, so weights 0.2, 0.3 and 0.5 give bounds
				// 0.2, 0.5 and 1.0, and a draw of 0.4 picks the second. If the weights sum to less
				// than the draw, null is returned.
				if (probability <= currentSpot)
				{
					newAffinity = affinity;
					break;
				}
			}

			return newAffinity;
		}

		public void DebugTilesAgainstDistribution(List<Affinity> affinities)
		{
			Dictionary<Affinity, int> affinityUsage = new Dictionary<Affinity, int>();
			foreach (KeyValuePair<Affinity, float> pair in this.distribution)
			{
				affinityUsage[pair.Key] = 0;
			}

			for (int i = 0; i < affinities.Count; i++)
			{
				Affinity affinity = affinities[i];
				// An affinity that has no weight in the distribution has no counter, so this line
				// throws for it.
				affinityUsage[affinity] += 1;
			}

			string result = string.Empty;
			foreach (KeyValuePair<Affinity, float> pair in this.distribution)
			{
				// Expected is rounded up, so diff is the actual count minus the ceiling of weight
				// times list size.
				int expected = Mathf.CeilToInt(pair.Value * affinities.Count);
				int diff = affinityUsage[pair.Key] - expected;
				result += string.Format("{0}{1}%:{2}({3})  ", pair.Key.Display, pair.Value * 100, affinityUsage[pair.Key], diff);
			}

			Debug.Log("Verify TileDistribution: " + result);
		}

		public override string ToString()
		{
			string dist = string.Empty;
			foreach (var item in this.distribution)
			{
				dist += string.Format("{0}% ", item.Value * 100);
			}
			return string.Format("[TileDistribution: {0}]", dist);
		}

		#region Private Methods

		/// <summary>
		/// Orders ascending by weight; an affinity without a weight sorts before one that has a
		/// weight.
		/// </summary>
		private int DistributionCompare(Affinity left, Affinity right)
		{
			int result = 0;
			if (this.distribution.ContainsKey(left))
			{
				if (this.distribution.ContainsKey(right))
				{
					float leftD = this.distribution[left];
					float rightD = this.distribution[right];
					if (leftD == rightD)
					{
						result = 0;
					}
					else
					{
						result = (int)Mathf.Sign(leftD - rightD);
					}
				}
				else
				{
					result = 1;
				}
			}
			else if (this.distribution.ContainsKey(right))
			{
				result = -1;
			}
			return result;
		}

		#endregion
	}
}
