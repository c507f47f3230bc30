using System.Collections.Generic;
using System.Linq;
using DORTATIA;
using DORTATIA.Protocol;
using TMPro;
using UnityEngine;
using Xunit;
using static TestServer;

// Teams and heroes on the config and profile the app loads from the server stand-in at start.
[Collection("Engine")]
public class TeamsTests
{
    static void StartUp()
    {
        EngineHost.Scenes["Chrome"] = typeof(ChromeController);
        EngineHost.Scenes["AnimatedHeroDetails"] = typeof(AnimatedHeroDetailsSceneController);
        TestServer.StartApp("teams-tests");
        TestServer.LoadChrome();
    }

    // The team screen opens showing its team's name; the edit modal's rename names the team
    // (shown upper case) and its unequip empties it, in the profile at once through TeamUtil;
    // leaving the screen syncs the server, after which there is nothing left to send.
    [Fact]
    public void TeamScreenEditsReachTheProfileAndTheServer()
    {
        StartUp();
        EngineHost.Scenes["TeamManagement"] = typeof(TeamManagementController);
        EngineHost.Scenes["GenericPrefabModal"] = typeof(GenericPrefabModalController);
        EngineHost.Scenes["InputFieldModal"] = typeof(SingleInputFieldModalController);
        var scenes = Singleton<DORTATIA.SceneManager>.instance;
        var modals = Singleton<ModalManager>.instance;
        // A copy of the team's heroes, put back at the end.
        var heroIds = new List<string>(ProfileManager.Player.Teams[0].HeroIds);
        scenes.PushScene(new TeamManagementSceneModel(), false);
        TeamManagementController screen = null;
        // Clicks are only taken once the screen accepts input.
        Assert.True(Until(() => (screen = scenes.sceneController as TeamManagementController) != null && scenes.interactionEnabled));
        Assert.Equal(ProfileManager.Player.Teams[0].Display.ToUpper(), screen.teamSectionNameRoot.GetComponentInChildren<TextMeshProUGUI>().text);

        // The pencil opens the edit choice modal. It is used once for the rename and once for the
        // unequip.
        GenericPrefabModalController EditChoice()
        {
            screen.pencilButton.GetComponent<DarkenButton>().SimulateClick(false);
            GenericPrefabModalController choice = null;
            Assert.True(Until(() => (choice = modals.modalController as GenericPrefabModalController) != null && choice.prefabInstance != null));
            return choice;
        }
        EditChoice().prefabInstance.GetComponent<TeamEditChoiceView>().renameButton.SimulateClick(false);
        SingleInputFieldModalController input = null;
        Assert.True(Until(() => (input = modals.modalController as SingleInputFieldModalController) != null && input.okButton != null));
        input.inputField.text = "night watch";
        input.okButton.SimulateClick(false);
        // The profile holds the new name as soon as OK is clicked, before the modal closes.
        Assert.Equal("night watch", ProfileManager.Player.Teams[0].Display);
        Assert.Equal("NIGHT WATCH", screen.teamSectionNameRoot.GetComponentInChildren<TextMeshProUGUI>().text);
        // The modal must be gone before the pencil can open the next one.
        Assert.True(Until(() => modals.modalController == null));

        EditChoice().prefabInstance.GetComponent<TeamEditChoiceView>().unequipButton.SimulateClick(false);
        // Unequipping keeps every slot but empties it to an empty string.
        Assert.All(ProfileManager.Player.Teams[0].HeroIds, id => Assert.Equal(string.Empty, id));
        Assert.True(Until(() => modals.modalController == null));

        scenes.PopScene();
        Assert.True(Until(() => !(scenes.sceneController is TeamManagementController) && scenes.interactionEnabled));
        // Leaving the screen already synced the team, so nothing is left to send.
        Assert.Null(Singleton<TeamUtil>.instance.SyncServerIfNeeded());
        // The profile is fetched back from the server to see what it stored, not what the app
        // holds.
        var fetch = Post<ProfileFetchResponse>(ProtocolConstants.ProfileFetchRequestUrl, new ProfileFetchRequest());
        var serverTeam = fetch.payload.Player.Teams.Find(team => team.TeamIndex == 0);
        Assert.Equal("night watch", serverTeam.Display);
        Assert.All(serverTeam.HeroIds, id => Assert.Equal(string.Empty, id));

        // The team's heroes are back, in the profile and on the shared server, for the tests after.
        ProfileManager.Player.Teams[0].HeroIds = new List<string>(heroIds);
        ((DORTATIA.Profile.Player)TestServer.Shared.State.Player).Teams.Find(team => team.TeamIndex == 0).HeroIds = new List<string>(heroIds);
    }

    // The raid team intel follows a team the edit modal just emptied: no leader skill row.
    [Fact]
    public void RaidTeamIntelFollowsAnUnequippedTeam()
    {
        StartUp();
        EngineHost.Scenes["RaidBossTeamIntel"] = typeof(RaidBossTeamIntelSceneController);
        EngineHost.Scenes["GenericPrefabModal"] = typeof(GenericPrefabModalController);
        var scenes = Singleton<DORTATIA.SceneManager>.instance;
        var modals = Singleton<ModalManager>.instance;
        var boss = ConfigManager.Data.RaidBosses.Values.First();
        // The team the app picks for this boss, with its heroes and relics copied so they can be
        // put back.
        var team = Singleton<TeamUtil>.instance.GetTeamForSituation(boss);
        var heroIds = new List<string>(team.HeroIds);
        var relicIds = new List<string>(team.RelicIds);
        scenes.PushScene(new RaidBossTeamIntelSceneModel { player = ProfileManager.Player, raidBoss = boss, teamIndex = team.TeamIndex }, false);
        RaidBossTeamIntelSceneController screen = null;
        Assert.True(Until(() => (screen = scenes.sceneController as RaidBossTeamIntelSceneController) != null && scenes.interactionEnabled));
        screen.pencilButton.SimulateClick(false);
        GenericPrefabModalController choice = null;
        Assert.True(Until(() => (choice = modals.modalController as GenericPrefabModalController) != null && choice.prefabInstance != null));
        choice.prefabInstance.GetComponent<TeamEditChoiceView>().unequipButton.SimulateClick(false);
        Assert.True(Until(() => modals.modalController == null));
        // The second tab is chosen. The wait ends when it is selected and the scrim is off, so the
        // table has been rebuilt.
        screen.segmentedBar.buttons[1].darkenButton.SimulateClick(false);
        Assert.True(Until(() => screen.segmentedBar.selectedIndex == 1 && !screen.scrim.enabled));
        // An emptied team has no leader, so section 1 has no row.
        Assert.Null(screen.tableRect.ItemAt(new TableRect.IndexPath { section = 1 }));

        team.HeroIds = heroIds;
        team.RelicIds = relicIds;
        scenes.PopScene();
        Assert.True(Until(() => !(scenes.sceneController is RaidBossTeamIntelSceneController) && scenes.interactionEnabled));
    }

    // The details subtitle lists the hero's types without the hidden one; the evolution
    // header shows each catalyst as held/needed.
    [Fact]
    public void HeroDetailsAndEvolutionHeader()
    {
        StartUp();
        var moss = ProfileManager.Player.Heroes["h3"];
        Singleton<DORTATIA.SceneManager>.instance.PushScene(new AnimatedHeroDetailsSceneModel { hero = moss }, false);
        var bar = Singleton<ChromeManager>.instance.NavigationBarForLayout(NavigationBarLayout.TitleAndSubtitle, "ANIMATED_HERO_DETAILS");
        // The hidden type is left out of the subtitle.
        Assert.True(Until(() => bar.subtitleText.text == "Warrior, Mystic"));

        EngineHost.Scenes["TeamsTestEvolutionHeader"] = typeof(HeroEvolutionInfoHeader);
        UnityEngine.SceneManagement.SceneManager.LoadScene("TeamsTestEvolutionHeader", UnityEngine.SceneManagement.LoadSceneMode.Additive);
        HeroEvolutionInfoHeader header = null;
        Assert.True(Until(() => (header = UnityEngine.Object.FindObjectOfType<HeroEvolutionInfoHeader>()) != null));
        // One catalyst card for the header to clone: the amount text and the catalyst image.
        var card = new GameObject("catalyst", typeof(RectTransform)).AddComponent<CatalystCardInfo>();
        // The card sits under the layout group, found even while inactive, so the header clones it
        // for each catalyst.
        card.transform.SetParent(header.GetComponentInChildren<UnityEngine.UI.HorizontalLayoutGroup>(true).transform, false);
        card.button = card.gameObject.AddComponent<UnityEngine.UI.Button>();
        new GameObject("amount").AddComponent<TextMeshProUGUI>().transform.SetParent(card.transform, false);
        var image = new GameObject("image", typeof(UnityEngine.UI.Image));
        image.AddComponent<CatalysCardImage>();
        image.transform.SetParent(card.transform, false);
        // h1 in the loaded profile holds 3 of a catalyst that needs 2, and 0 of one that needs 1.
        header.LoadWithProfileHero("h1");
        Assert.True(Until(() => header.loaded));
        var amounts = header.GetComponentsInChildren<CatalystCardInfo>()
            .Select(info => info.GetComponentInChildren<TextMeshProUGUI>().text);
        Assert.Equal(new[] { "3/2", "0/1" }, amounts);
        // The header is destroyed so a later FindObjectOfType does not find this one.
        UnityEngine.Object.Destroy(header.gameObject);
    }
}
