/*
 * Options for the team selector modal. The header can be an asset or an existing object, with an
 * optional callback to place it, and the model also holds a team power toggle, an empty-team rule
 * for the select button, and callbacks for select and close. As a scene, it uses a new default
 * background with no chrome and no navigation bar.
 */
using UnityEngine;
using System;

public class TeamSelectorModalModel : SceneModel {
	public enum Context {
		RaidBoss,
		GuildWarDefense,
		Unknown
	}

	public GameObject headerGameObject = null;
	public DORTATIA.Config.Asset headerAsset = null;
	public bool showTeamPower;
	/// <summary>
	/// By default, an empty team disables the select button.
	/// </summary>
	public bool disableButtonIfEmptyTeam = true;
	public Action<GameObject, GameObject, AssetLoader> headerSetupCallback;
	public Action<int> selectCallback;
	public Action<object> closeCallback;

	public override Scene scene {
		get {
			return Scene.TeamSelectorModal;
		}
	}

	public override BackgroundLayout BackgroundLayout {
		get {
			return new BackgroundLayout();
		}
	}

	public override ChromeLayout ChromeLayout {
		get {
			return ChromeLayout.None;
		}
	}

	public override NavigationBarLayout NavigationBarLayout {
		get {
			return NavigationBarLayout.None;
		}
	}
}
