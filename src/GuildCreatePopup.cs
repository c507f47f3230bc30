/*
 * Sets up a button that picks a guild screen for analytics logging, then closes the top modal and
 * sends the tab bar to the guild root.
 */
using UnityEngine;

using DORTATIA;

public class GuildCreatePopup : MonoBehaviour
{
	[SerializeField]
	public DarkenButton button;

	void Start()
	{
		button.GetOrAddComponent<DarkenButton>().Setup(OnButtonPressed);		
	}

	void OnButtonPressed(object param)
	{
		// The destination is only logged. The locked check runs first, so it takes priority over
		// being in a guild.
		Scene destination = Scene.GuildSearch;
		if (!ProfileManager.Player.UnlockedJoinGuild)
		{
			destination = Scene.GuildLocked;
		}
		else if (ProfileManager.Player.InGuild)
		{
			destination = Scene.GuildChat;
		}

		Singleton<Analytics>.instance.NavigationButtonPress(Scene.MainMenu.ToString(), string.Empty, destination.ToString(), string.Empty);

		Singleton<ModalManager>.instance.PopModal();
		Singleton<ChromeManager>.instance.chrome.tabBar.GoToGuildRoot();
	}
}
