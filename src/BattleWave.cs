/*
 * Holds one wave of battle enemies together with its formation data, wave type and number, and can
 * filter or print those enemies.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DORTATIA;
using DORTATIA.Config;

public class BattleWave
{
    public BattleWave(List<BattleEnemy> newEnemies, string formationId, MissionWaveType waveType, int waveNumber)
    {
        enemies     = newEnemies;
        enemyFormationId = formationId;
        // The formation id must be a key in the loaded config's formation table when the wave is
        // built.
        enemyFormation   = ConfigManager.Data.EnemyFormations[formationId];
        WaveType    = waveType;
        WaveNumber = waveNumber;
    }

    public MissionWaveType WaveType { get; private set; }
    public int WaveNumber { get; private set; }

    public List<BattleEnemy> enemies { get; private set; }

    public List<EnemyFormation> enemyFormation { get; private set; }

    public String enemyFormationId { get; private set; }
    
    /// <summary>
    /// Starts at zero and is never changed inside this class.
    /// </summary>
    public int turnsOnWave = 0;

    /// <summary>
    /// Builds a new list of the enemies whose underlying enemy data has the given affinity, in wave
    /// order. The list is empty if none match.
    /// </summary>
    public List<BattleEnemy> GetEnemies(AffinityID affinity)
    {
        List<BattleEnemy> result = new List<BattleEnemy>();
        foreach (BattleEnemy enemy in enemies)
        {
            if (enemy.enemy.AffinityId == affinity) result.Add(enemy);
        }

        return result;
    }

    /// <summary>
    /// Writes a header, then each enemy's own string form on its own indented line.
    /// </summary>
    public override string ToString()
    {
        StringBuilder result = new StringBuilder();
        result.Append("BattleWave: ");
        foreach (BattleEnemy enemy in enemies)
        {
            result.Append("\n   ").Append(enemy);
        }

        return result.ToString();
    }
}
