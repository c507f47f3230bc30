/*
 * Builds a board description for a mission: the row and column counts come from the shared board
 * config, and two weighted tile distributions, initial and general, come from the mission's
 * affinity percentages.
 */
using System.Collections.Generic;
using UnityEngine;
using DORTATIA.Config;

public class BoardConfig
{
    public int rows;
    public int columns;
    public TileDistribution tileDistributionInitial;
    public TileDistribution tileDistributionGeneral;
    public GemPack          gemPack;
    public Texture          tileAtlasTexture;

    public BoardConfig(int rows, int columns, TileDistribution tileDistributionInitial, TileDistribution tileDistributionGeneral)
    {
        this.rows = rows;
        this.columns = columns;
        this.tileDistributionInitial = tileDistributionInitial;
        this.tileDistributionGeneral = tileDistributionGeneral;
    }

    public Mission mission { get; private set; }

    /// <summary>
    /// Each percentage list maps its index to the affinity id one higher, so index 0 becomes
    /// AffinityID 1. For example, the list [50, 30, 20] gives the weights 1→50, 2→30, 3→20. The
    /// mission only supplies these weights; the board size never depends on it.
    /// </summary>
    public static BoardConfig LoadForMission(Mission mission)
    {
        int rows = ConfigManager.Data.Board.Rows;
        int columns = ConfigManager.Data.Board.Columns;

        Dictionary<AffinityID, float> weights = new Dictionary<AffinityID, float>();

        for( int i = 0; i < mission.AffinityPercentageInitial.Count; ++i )
        {
            AffinityID affinity = (AffinityID)(i + 1);
            weights[affinity] = (float)mission.AffinityPercentageInitial[i];
        }
        
        TileDistribution tileDistributionInitial = new TileDistribution(weights);

        // Cleared so that the general weights start empty. Without this, a general list shorter
        // than the initial one would keep leftover initial entries for the higher affinities.
        weights.Clear();

        for( int i = 0; i < mission.AffinityPercentageGeneral.Count; ++i )
        {
            AffinityID affinity = (AffinityID)(i + 1);
            weights[affinity] = (float)mission.AffinityPercentageGeneral[i];
        }

        TileDistribution tileDistributionGeneral = new TileDistribution(weights);
        
        return new BoardConfig(rows, columns, tileDistributionInitial, tileDistributionGeneral);
    }
}
