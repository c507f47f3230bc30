/*
 * Lists four play modes; declaration order fixes their numeric values.
 */
using UnityEngine;

[System.Serializable]
public enum GameMode {
	Battle,
	RaidBoss,
	DungeonQuest,
	GuildWar
}
