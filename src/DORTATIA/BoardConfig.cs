/*
 * Builds the settings for one mission's board. Grid size comes from the global board config, and
 * two tile distributions come from the mission's initial and general affinity percentage lists.
 * LoadForMission turns each list into an affinity-to-fraction dictionary and wraps it in a
 * TileDistribution, then hands both distributions to the constructor.
 */
using System.Collections.Generic;
using UnityEngine;
using DORTATIA;

namespace DORTATIA {
public class BoardConfig {

	public int rows;
	public int columns;
	public TileDistribution tileDistributionInitial;
	public TileDistribution tileDistributionGeneral;
	public Config.Mission mission { get; private set; }
	public GemPack gemPack;
	public Texture tileAtlasTexture;

	public BoardConfig(int rows, int columns, TileDistribution tileDistributionInitial,
			TileDistribution tileDistributionGeneral) {
		this.rows = rows;
		this.columns = columns;
		this.tileDistributionInitial = tileDistributionInitial;
		this.tileDistributionGeneral = tileDistributionGeneral;
	}

	public static BoardConfig LoadForMission(DORTATIA.Config.Mission mission) {
		// Rows are the vertical tile count and Columns the horizontal one, and they are passed to
		// the constructor in that order.
		int numTilesVertical = ConfigManager.Data.Board.Rows;
		int numTilesHorizontal = ConfigManager.Data.Board.Columns;

		Dictionary<DORTATIA.Config.Affinity, float> allDict = new Dictionary<Config.Affinity, float>();
		for (int i = 0; i < mission.AffinityPercentageInitial.Count; i++) {
			// List position i maps to affinity ID i + 1, and whole percentages become fractions.
			// For example, a value of 25 at index 0 becomes 0.25 for affinity ID 1.
			var affinityId = (DORTATIA.Config.AffinityID)(i + 1);
			var affinity = ConfigManager.Data.Affinities[affinityId];
			allDict[affinity] = (float)mission.AffinityPercentageInitial[i] / 100;
		}
		TileDistribution initialDistribution = new TileDistribution(allDict);

		allDict.Clear();
		for (int i = 0; i < mission.AffinityPercentageGeneral.Count; i++) {
			var affinityId = (DORTATIA.Config.AffinityID)(i + 1);
			var affinity = ConfigManager.Data.Affinities[affinityId];
			allDict[affinity] = (float)mission.AffinityPercentageGeneral[i] / 100;
		}
		TileDistribution normalDistribution = new TileDistribution(allDict);
		
		return new BoardConfig(numTilesVertical, numTilesHorizontal, initialDistribution, normalDistribution);
	}
}

}
