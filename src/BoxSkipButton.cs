/*
 * Wires a DarkenButton to skip a loot box. Setup hands the resolved box id to the button as its
 * parameter. A press re-checks that a skip is still available, logs analytics, blocks scene and
 * modal input, and starts a coroutine. That coroutine sends the skip request, waits for the reply,
 * clears the spinner and blockers, refreshes the scene, and pops the modal when the button sits
 * inside one.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using DORTATIA.Protocol;
using DORTATIA;
using DORTATIA.Config;

[RequireComponent(typeof(DarkenButton))]
public class BoxSkipButton : MonoBehaviour, ITemplateAssetElement
{
	//------------------------------------------------------
	public Scene analyticsFromScene { get; set; }
	public string analyticsFromInfo { get; set; }
	//------------------------------------------------------

	[TemplateSymbol(TemplateSymbolType.LootBox)]
	public string boxId;

	//------------------------------------------------------

	public void Setup(AssetLoader assetLoader, TemplateSource view, MonoBehaviour source)
	{
		string curBoxId = view.GetReplacement( boxId );
		DarkenButton button = gameObject.GetComponent<DarkenButton>();
		// The id is resolved once here and comes back as the press callback's parameter.
		button.Setup(OnNextButtonPressed, curBoxId);
	}

	private void OnNextButtonPressed(object param)
	{
		string curBoxId = param as string;
		DORTATIA.Profile.LootBoxInfo info = ProfileManager.Player.LootBoxes[curBoxId];
		// Availability is checked at press time, so a stale button does nothing once skipping is
		// no longer offered.
		if (info.SkipAvailable)
		{ 
			// Analytics
			Singleton<Analytics>.instance.NavigationButtonPress(analyticsFromScene.ToString(), analyticsFromInfo, "SkipLootBox", curBoxId );

			// Both blockers are created before the request and cleared only after the response is
			// done, so no input reaches the scene or modal while the skip is pending.
			var inputBlockers = new List<InputBlocker>
			{
				Singleton<BlockableEventSystem>.instance.SceneInputBlocker(),
				Singleton<BlockableEventSystem>.instance.ModalInputBlocker()
			};
			StartCoroutine(SkipAndWait(curBoxId, inputBlockers));
		}
	}

	IEnumerator SkipAndWait(string curBoxId, List<InputBlocker> inputBlockers)
	{
		WaitSpinner.Request spinner = Singleton<ChromeManager>.instance.RequestSpinner();

		DORTATIA.Protocol.SkipLootBoxRequest payload = new DORTATIA.Protocol.SkipLootBoxRequest(curBoxId);
		var request = new ThriftServer.Request { url = "store/skiplootbox", payload = payload };
		var response = Singleton<ThriftServer>.instance.QueueRequest<SkipLootBoxResponse>(request);
		// Polls once per frame until the queued request reports done; the response body itself is
		// not read here.
		while (!response.done)
		{
			yield return null;
		}

		Singleton<ChromeManager>.instance.SpinnerDone(spinner);

		foreach(InputBlocker blocker in inputBlockers)
		{
			Singleton<BlockableEventSystem>.instance.ClearInputBlocker(blocker);
		}
		// The refresh runs after the blockers are cleared so the redrawn scene reflects the
		// skipped box.
		Singleton<DORTATIA.SceneManager>.instance.RefreshCurrentScene();
		IModalController[] curModals = GetComponentsInParent<IModalController>();
		// An enclosing modal is dismissed only when this button actually lives under an
		// IModalController.
		if (curModals.Length > 0)
		{
			Singleton<ModalManager>.instance.PopModal();
		}
	}
}
