using System.Collections;
using System.Collections.Generic;
using DORTATIA.Profile;

namespace DORTATIA.Protocol
{
  /// <summary>
  /// A battle start response (story mission, raid boss, PvP, guild war, practice) as the battle
  /// scene reads it: the waves, the assets and intro it needs, the move clock, the rewards at stake
  /// and the defender relics.
  /// </summary>
  public interface IBattleStartMissionProvider
  {
    string missionInstanceId { get; }

    void SetupAssetDependencies(AssetLoader loader);

    IEnumerator SetupIntro(AssetLoader loader, BattleController battleController);

    List<MissionWave> GetMissionWaves();

    float moveClock { get; }

    List<Reward> FirstVictoryRewards { get; }

    List<Reward> ParticipationRewards { get; }

    List<Reward> VictoryRewards { get; }

    List<Reward> StolenRewards { get; }

    List<Relic> GetDefenderRelics(IEnumerable<string> situationIds);

    bool IsPartialGamerWin { get; }

    DORTATIA.Protocol.Battle.BattleContinueType battleContinueType { get; }
  }
}
