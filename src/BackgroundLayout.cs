using UnityEngine;

/// <summary>
/// The background drawn behind a scene: a tiled texture, tinted or grayscale, or a single colour. A
/// new BackgroundLayout() has no texture and a clear colour, so the chrome shows no background.
/// </summary>
public class BackgroundLayout
{
	public string tileAssetId;
	public Color color = Color.clear;
	public bool grayscale;

	public BackgroundLayout()
	{
	}

	public static BackgroundLayout CircleCharcoalTileLayout()
	{
		return new BackgroundLayout { tileAssetId = "BackgroundCircleTile", color = new Color(0.2f, 0.2f, 0.2f, 1f) };
	}

	public static BackgroundLayout CircleDarkTileLayout()
	{
		return new BackgroundLayout { tileAssetId = "BackgroundCircleTile", color = new Color(0.1f, 0.1f, 0.1f, 1f) };
	}

	public static BackgroundLayout RaidBossRewardsLayout()
	{
		return new BackgroundLayout { tileAssetId = "BackgroundRaidBossRewards", color = Color.white };
	}

	public static BackgroundLayout RaidBossRewardsGrayscaleLayout()
	{
		return new BackgroundLayout { tileAssetId = "BackgroundRaidBossRewards", color = Color.white, grayscale = true };
	}

	public static BackgroundLayout SingleColor(Color color)
	{
		return new BackgroundLayout { color = color };
	}
}
