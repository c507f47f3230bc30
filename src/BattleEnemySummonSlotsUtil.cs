using DORTATIA;

/// <summary>
/// The slots of a wave's formation that summoned enemies can take: a formation has as many slots
/// as positions, and the living enemies of the current wave hold them. The count starts over when
/// a new wave begins.
/// </summary>
public static class BattleEnemySummonSlotsUtil
{
    private static int slotsWave = -1;

    public static bool needsWaveReset(int waveNumber)
    {
        return waveNumber != slotsWave;
    }

    public static void clearSlots()
    {
        Battle battle = BattleController.instance != null ? BattleController.instance.battle : null;
        slotsWave = battle != null && battle.currentWave != null ? battle.currentWave.WaveNumber : -1;
    }

    public static int getNumberAliveInFormation(string formationId)
    {
        Battle battle = BattleController.instance.battle;
        int alive = 0;
        foreach (BattleEnemy enemy in battle.currentWave.enemies)
        {
            if (enemy.currentHealthPoints > 0)
            {
                alive++;
            }
        }
        return alive;
    }

    public static int getSizeOfFormation(string formationId)
    {
        return ConfigManager.Data.EnemyFormations[formationId].Count;
    }
}
