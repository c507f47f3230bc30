using System;
using System.Collections.Generic;
using UnityEngine;
using DORTATIA;

/// <summary>
/// The chrome's bar of tabs along the bottom of the screen. A tab opens its area's root scene in
/// place of the navigation stack; a tab's tutorial pointer shows while the player is in its
/// tutorial state.
/// </summary>
public class TabBar : MonoBehaviour
{
	/// <summary>
	/// A tab's tutorial pointer and the tutorial state it shows in.
	/// </summary>
	[Serializable]
	public class TabTutorial
	{
		public string tutorialStateId;
		public GameObject pointer;
	}

	public TabTutorial[] tabTutorials = new TabTutorial[0];

	/// <summary>
	/// The guild tab's root: the player's guild when in one, the guild search otherwise (no scene
	/// of the game's shows the locked guild tab).
	/// </summary>
	public void GoToGuildRoot()
	{
		SceneModel root;
		if (ProfileManager.Player.InGuild)
		{
			root = new GuildDetailsSceneModel(ProfileManager.Player.GuildInfo, null, false);
		}
		else
		{
			root = new GuildSearchSceneModel(true);
		}
		Singleton<SceneManager>.instance.LoadSceneRecordStack(new List<SceneRecord> { new SceneRecord(root) });
	}

	/// <summary>
	/// Hands TutorialManager the pointers of the tabs whose tutorial state the player is in; they
	/// show at its ActivateInstances.
	/// </summary>
	public void SetupTabTutorials()
	{
		foreach (TabTutorial tabTutorial in tabTutorials)
		{
			if (Singleton<TutorialManager>.instance.IsTutorialState(tabTutorial.tutorialStateId))
			{
				Singleton<TutorialManager>.instance.AddInstance(tabTutorial.pointer);
			}
		}
	}
}
