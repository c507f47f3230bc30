// Stands in for the game server: the battle urls (a story mission's start).
using System.Collections;
using System.Collections.Generic;

namespace GameServer
{
    public static class BattleUrls
    {
        /// <summary>One enemy wave in the server's own wave table (data/waves.json), which the client never sees.</summary>
        public class Wave
        {
            public List<string> EnemyIds { get; set; }
            public string EnemyFormationId { get; set; }
            public string WaveType { get; set; }
        }

        /// <summary>
        /// Deals the mission's waves (its EnemyWaveIds, in order, numbered from 1) under a new
        /// mission instance id: each enemy at level 1, numbered across the mission, acting first
        /// after its config InitialTurn.
        /// </summary>
        [Url("mission/start", "DORTATIA.Protocol.StartMissionRequest")]
        public static object StartMission(Call call)
        {
            string missionId = Obj.Get<string>(call.Request, "MissionId");
            var missions = (IDictionary)Obj.Get(call.Server.Config, "Missions");
            if (missionId == null || !missions.Contains(missionId))
                throw new ServerError("ErrorPopup", "No mission " + missionId);
            var mission = missions[missionId];
            var enemies = (IDictionary)Obj.Get(call.Server.Config, "Enemies");
            var table = call.Server.ReadTable<Dictionary<string, Wave>>("waves.json");

            var waves = Types.NewList("DORTATIA.Protocol.MissionWave");
            int instanceId = 0;
            foreach (string waveId in (IList)Obj.Get(mission, "EnemyWaveIds"))
            {
                Wave source;
                if (!table.TryGetValue(waveId, out source))
                    throw new ServerError("ErrorPopup", "No enemy wave " + waveId);
                var waveEnemies = Types.NewList("DORTATIA.Protocol.MissionWaveEnemy");
                foreach (string enemyId in source.EnemyIds)
                {
                    if (!enemies.Contains(enemyId))
                        throw new ServerError("ErrorPopup", "No enemy " + enemyId);
                    var enemy = Types.New("DORTATIA.Protocol.MissionWaveEnemy");
                    Obj.Set(enemy, "EnemyInstanceId", ++instanceId);
                    Obj.Set(enemy, "EnemyId", enemyId);
                    Obj.Set(enemy, "Level", 1);
                    Obj.Set(enemy, "InitialTurn", Obj.Get(enemies[enemyId], "InitialTurn"));
                    Obj.Set(enemy, "Rewards", Types.NewList("DORTATIA.Profile.Reward"));
                    Obj.Set(enemy, "LootRewards", Types.NewList("DORTATIA.Protocol.LootReward"));
                    waveEnemies.Add(enemy);
                }
                var wave = Types.New("DORTATIA.Protocol.MissionWave");
                Obj.Set(wave, "WaveNumber", waves.Count + 1);
                Obj.Set(wave, "WaveType", source.WaveType);
                Obj.Set(wave, "EnemyFormationId", source.EnemyFormationId);
                Obj.Set(wave, "Enemies", waveEnemies);
                waves.Add(wave);
            }

            var response = Types.New("DORTATIA.Protocol.StartMissionResponse");
            Obj.Set(response, "MissionInstanceId", Server.NewId("mission-"));
            Obj.Set(response, "MissionId", missionId);
            Obj.Set(response, "MissionWaves", waves);
            return response;
        }
    }
}
