using System.Collections.Generic;
using UnityEngine;
using Xunit;
using DORTATIA.Config;
using PELDENOR;

/// <summary>
/// The scene/modal framework, the screens it runs and the UI helpers they share, driven through the
/// engine stand-in.
/// </summary>
[Collection("Engine")]
public class FrameworkTests
{
    /// <summary>
    /// Each test starts from a reset engine; the "Engine" collection keeps these tests from running
    /// in parallel, because they share one engine.
    /// </summary>
    [Fact]
    public void InputIsBlockedByTheTopLayerHoldingABlocker()
    {
        EngineHost.Reset();
        var events = NWEventSystem.instance;
        DORTATIA.SceneManager.instance.PushScene(new DebugTimeTravelModel());
        // The scene's blocker is taken only after the push has finished and the scene takes input.
        Assert.True(EngineHost.RunUntil(() => DORTATIA.SceneManager.instance.interactionEnabled, 30));

        // Taking the scene blocker is enough to turn the event system off while the scene is the
        // top layer.
        var sceneBlocker = events.SceneInputBlocker();
        Assert.False(events.eventSystem.enabled);

        // A modal on top decides alone: the scene's blocker no longer holds input.
        ModalManager.instance.PushModal(new ChangePlayerDisplayModel());
        EngineHost.RunUntil(() => ModalManager.instance.modalStackCount == 1, 30);
        // The scene blocker is still held here, yet input comes back: only the modal's own blocker
        // counts while the modal is on top.
        events.ClearInputBlocker(events.ModalInputBlocker());
        Assert.True(events.eventSystem.enabled);

        // An app blocker holds everything until its delay has passed.
        events.AutoReleaseAppInputBlockerAfterDelay(1f);
        Assert.False(events.eventSystem.enabled);
        Assert.True(EngineHost.RunUntil(() => events.eventSystem.enabled, 60));
        // Releases the blocker taken at the start so it does not stay held past this test.
        events.ClearInputBlocker(sceneBlocker);
    }

    [Fact]
    public void NavigationStacksDropFlaggedRecordsAndInsertedModalsWaitTheirTurn()
    {
        EngineHost.Reset();
        var scenes = DORTATIA.SceneManager.instance;
        var language = new DebugChangeLanguageModel();
        scenes.PushScene(new DebugSceneModel());
        scenes.PushScene(language);
        // The flag is set while the record is already on the stack; it takes effect when popping
        // passes over it.
        language.removeFromStack = true;
        scenes.PushScene(new DebugTimeTravelModel());
        // This pops the time-travel scene; the flagged language scene below it is skipped, which
        // leaves the debug screen on top.
        scenes.PopScene();
        Assert.True(EngineHost.RunUntil(() => scenes.interactionEnabled, 60));
        Assert.Equal(Scene.DebugScreen, scenes.CurrentScene);
        // One record: the language record was dropped and the time-travel record was popped.
        Assert.Equal(1, scenes.navigationStackCount);

        var modals = ModalManager.instance;
        var shown = new ChangePlayerDisplayModel();
        var inserted = new AlertViewModalModel();
        modals.PushModal(shown);
        // The inserted modal is queued behind the one already shown, so it only comes up once that
        // one is popped.
        modals.PushInsertModal(inserted);
        EngineHost.RunUntil(() => modals.modalStackCount == 2, 60);
        Assert.Same(shown, modals.PeekScene().model);
        modals.PopModal();
        Assert.True(EngineHost.RunUntil(() => modals.modalStackCount == 1, 60));
        Assert.Same(inserted, modals.PeekScene().model);
    }

    [Fact]
    public void TemplateDictionaryFlattensAStructByFieldPath()
    {
        var prefab = new TemplatePrefab
        {
            TemplatePrefabId = "promo",
            TemplateIds = new List<string> { "base", "guild" },
            TemplatePrefetch = new List<TemplatePrefetch> { new TemplatePrefetch { TemplateId = "base", BundleId = "ui" } },
        };

        var first = TemplateDictionaryBuilder.BuildDictionary(prefab);
        var second = TemplateDictionaryBuilder.BuildDictionary(prefab);

        // Keys are camel-cased field names; list items are indexed as [i] and nested fields follow
        // a dot.
        Assert.Equal("promo", first["templatePrefabId"]);
        Assert.Equal("guild", first["templateIds[1]"]);
        Assert.Equal("ui", first["templatePrefetch[0].bundleId"]);
        // Every call builds a new dictionary, so changing one result leaves the others as they
        // were.
        Assert.NotSame(first, second);

        // Each expression of a list and each entry of a map lands at its own index or key.
        var a = new Expression(2);
        var b = new Expression(3);
        // The second argument maps each expression's Hash to its instance, so the list entries
        // resolve to the same objects.
        var effect = TemplateDictionaryBuilder.BuildDictionary(new SkillEffect { Power = new List<Expression> { a, b } }, new Dictionary<int, Expression> { [a.Hash] = a, [b.Hash] = b });
        Assert.Same(b, effect["power[1]"]);
        var player = TemplateDictionaryBuilder.BuildDictionary(new DORTATIA.Profile.Player { Catalysts = new Dictionary<string, int> { ["c1"] = 3, ["c2"] = 4 }, Crates = new Dictionary<string, int> { ["k"] = 5 } });
        // Map entries are keyed as name[key], and int values come back as doubles: 4 reads as 4.0.
        Assert.Equal(4.0, player["catalysts[c2]"]);
        Assert.Equal(5.0, player["crates[k]"]);
    }

    [Fact]
    public void RightInsetComesFromTheParentWidthAnchorAndOffset()
    {
        EngineHost.Reset();
        var parent = (RectTransform)new GameObject("parent").transform;
        // Parent width 800; the child stretches across it with a right offset of -20, so its right
        // edge sits at 780 and the inset is 800 - 780 = 20.
        parent.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, 800f);
        var child = (RectTransform)new GameObject("child").transform;
        child.SetParent(parent, false);
        child.anchorMin = new Vector2(0f, 0f);
        child.anchorMax = new Vector2(1f, 1f);
        child.offsetMax = new Vector2(-20f, 0f);

        // Compared to 3 decimal places.
        Assert.Equal(20f, child.GetInsetFromParentEdge(RectTransform.Edge.Right), 3);
    }
}
