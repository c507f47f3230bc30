/*
 * Owns this object's EventSystem and StandaloneInputModule and turns UI input on or off based on
 * InputBlocker tokens. Tokens are kept in four hash sets, one per type. A caller either keeps the
 * returned token and later hands it to ClearInputBlocker, or lets a coroutine here remove it after
 * a delay. Each add, and each removal that actually takes something out, is followed by
 * UpdateEventSystemState, which weighs the sets against the popup, modal and scene managers. Awake
 * must run first, since it creates the sets.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using DORTATIA;
using PELDENOR;

public class NWEventSystem : Singleton<NWEventSystem> {

	/// <summary>
	/// Gets the event system.
	/// </summary>
	/// <value>The event system.</value>
	public EventSystem eventSystem {
		get;
		private set;
	}

	/// <summary>
	/// Gets the stand alone input module.
	/// </summary>
	/// <value>The stand alone input module.</value>
	public StandaloneInputModule standAloneInputModule {
		get;
		private set;
	}

	/// <summary>
	/// The pixel threshold is this value times Screen.dpi, rounded: at 326 dpi, 9.78 rounds to 10
	/// pixels, and a dpi of 0 gives a threshold of 0.
	/// </summary>
	private const float DRAG_THRESHOLD_INCHES = 0.03f; 		// From Unity Documentation: This value represents a rough representation of 2mm (standard for touch screens)

	/// <summary>
	/// There is one set per InputBlockerType; Remove on a hash set reports whether the token was
	/// present, and the wasDirty checks below depend on that result.
	/// </summary>
	private HashSet<InputBlocker> appInputBlockers;
	private HashSet<InputBlocker> sceneInputBlockers;
	private HashSet<InputBlocker> modalInputBlockers;
	private HashSet<InputBlocker> popupInputBlockers;

	/// <summary>
	/// Handles the MonoBehaviour Awake event.
	/// </summary>
	void Awake() {
		// Setup the event system component if not already present.
		if (eventSystem == null) {
			eventSystem = gameObject.AddComponent<EventSystem>();
			eventSystem.sendNavigationEvents = true;
		}

		// Set the appropriate pixel drag threshold based on our DPI settings 
		// See the following link for more examples: https://msdn.microsoft.com/en-us/library/windows/apps/dn402400.aspx
		eventSystem.pixelDragThreshold = Mathf.RoundToInt(DRAG_THRESHOLD_INCHES * Screen.dpi);

		// Setup the StandAloneInputModule input component if not already present.
		if (standAloneInputModule == null) {
			standAloneInputModule = gameObject.AddComponent<StandaloneInputModule>();

			// The module looks these axes and buttons up by name in Unity's Input Manager, so they
			// must exist there.
			standAloneInputModule.horizontalAxis = "Horizontal";
			standAloneInputModule.verticalAxis = "Vertical";
			standAloneInputModule.submitButton = "Submit";
			standAloneInputModule.cancelButton = "Cancel";
			standAloneInputModule.inputActionsPerSecond = 10;
			standAloneInputModule.forceModuleActive = false;
		}

		sceneInputBlockers = new HashSet<InputBlocker>();
		modalInputBlockers = new HashSet<InputBlocker>();
		popupInputBlockers = new HashSet<InputBlocker>();
		appInputBlockers = new HashSet<InputBlocker>();
	}

	/// <summary>
	/// Sets the drag threshold to 0.
	/// </summary>
	public static void SetZeroDragThreshold() {
		// This acts on EventSystem.current, which need not be this object's system; if no system
		// is current it does nothing.
		if (EventSystem.current != null) {
			EventSystem.current.pixelDragThreshold = 0;
		}
	}
	
	
	/// <summary>
	/// Restores the default drag threshold.	/// </summary>
	public static void RestoreDefaultDragThreshold() {
		if (EventSystem.current != null) {
			EventSystem.current.pixelDragThreshold = Mathf.RoundToInt(DRAG_THRESHOLD_INCHES * Screen.dpi);
		}
	}

	public void ClearAllBlockers() {
		this.appInputBlockers.Clear();
		this.sceneInputBlockers.Clear();
		this.modalInputBlockers.Clear();
		this.popupInputBlockers.Clear();
		this.UpdateEventSystemState();
	}

	public void ClearAllInputBlockersForType(InputBlockerType inputBlockerType) {
		bool wasDirty = false;
		switch(inputBlockerType) {
			case InputBlockerType.App:
				// The update runs only if the chosen set held tokens; a type that has no case here
				// changes nothing.
				wasDirty = appInputBlockers.Count > 0;
				appInputBlockers.Clear();
			break;

			case InputBlockerType.Scene:
				wasDirty = sceneInputBlockers.Count > 0;
				sceneInputBlockers.Clear();
			break;

			case InputBlockerType.Modal:
				wasDirty = modalInputBlockers.Count > 0;
				modalInputBlockers.Clear();
			break;

			case InputBlockerType.Popup:
				wasDirty = popupInputBlockers.Count > 0;
				popupInputBlockers.Clear();
			break;
		}

		if(wasDirty) {
			this.UpdateEventSystemState();
		}
	}

	public void ClearInputBlocker(InputBlocker blocker) {
		// Remove returns false for a token that was already cleared, so a second clear, or a clear
		// after the auto-release coroutine has run, has no effect.
		if(blocker == null) {
			return;
		}

		bool wasDirty = false;

		switch(blocker.inputBlockerType) {
			case InputBlockerType.App:
				wasDirty = appInputBlockers.Remove(blocker);
			break;

			case InputBlockerType.Scene:
				wasDirty = sceneInputBlockers.Remove(blocker);
			break;

			case InputBlockerType.Modal:
				wasDirty = modalInputBlockers.Remove(blocker);
			break;

			case InputBlockerType.Popup:
				wasDirty = popupInputBlockers.Remove(blocker);
			break;
		}

		if(wasDirty) {
			this.UpdateEventSystemState();
		}
	}

	/// <summary>
	/// The caller owns the returned token; it keeps blocking until it is passed to
	/// ClearInputBlocker or wiped by a clear-all call.
	/// </summary>
	public InputBlocker SceneInputBlocker() {
		InputBlocker blocker = new InputBlocker(InputBlockerType.Scene, 0.0f);

		sceneInputBlockers.Add(blocker);

		this.UpdateEventSystemState();

		return blocker;
	}

	public void AutoReleaseSceneInputBlockerAfterDelay(float delay) {
		InputBlocker blocker = new InputBlocker(InputBlockerType.Scene, delay);

		sceneInputBlockers.Add(blocker);

		// No token is returned, so only this coroutine or a clear-all call removes it.
		// StartCoroutine runs the coroutine up to its first yield immediately, so with zero delay
		// and a token that already reports its delay as elapsed, the token is removed before the
		// update below runs.
		this.StartCoroutine(ClearInputBlockerAfterDelay(blocker, delay));

		this.UpdateEventSystemState();
	}

	public InputBlocker ModalInputBlocker() {
		InputBlocker blocker = new InputBlocker(InputBlockerType.Modal, 0.0f);
		
		modalInputBlockers.Add(blocker);

		this.UpdateEventSystemState();

		return blocker;
	}

	public void AutoReleaseModalInputBlockerAfterDelay(float delay) {
		InputBlocker blocker = new InputBlocker(InputBlockerType.Modal, delay);
		
		modalInputBlockers.Add(blocker);

		this.StartCoroutine(ClearInputBlockerAfterDelay(blocker, delay));

		this.UpdateEventSystemState();
	}

	public InputBlocker PopupInputBlocker() {
		InputBlocker blocker = new InputBlocker(InputBlockerType.Popup, 0.0f);
		
		popupInputBlockers.Add(blocker);

		this.UpdateEventSystemState();

		return blocker;
	}

	public void AutoReleasePopupInputBlockerAfterDelay(float delay) {
		InputBlocker blocker = new InputBlocker(InputBlockerType.Popup, delay);
		
		popupInputBlockers.Add(blocker);

		this.StartCoroutine(ClearInputBlockerAfterDelay(blocker, delay));

		this.UpdateEventSystemState();
	}

	public void AutoReleaseAppInputBlockerAfterDelay(float delay) {
		InputBlocker blocker = new InputBlocker(InputBlockerType.App, delay);
		
		appInputBlockers.Add(blocker);

		this.StartCoroutine(ClearInputBlockerAfterDelay(blocker, delay));
		
		this.UpdateEventSystemState();
	}

	private void UpdateEventSystemState() {

		// A true value here ends with the EventSystem enabled, and false ends with it disabled;
		// any app blocker keeps it false.
		bool shouldBlockInput = false;

		bool isBlockingApp = appInputBlockers.Count > 0;
		//
		// 1st - check for app blockers
		//
		if(!isBlockingApp) {

			//
			// 2nd - check for popup blocker
			//
			PopupManager popupManager = Singleton<PopupManager>.instance;
			// A shown or queued popup sets the flag only while no popup blockers exist, and the
			// modal check below runs only when no popup is shown or queued.
			bool isBlockingPopup = (popupManager.popupController != null) || popupManager.popupQueueCount > 0;

			if(!shouldBlockInput && !isBlockingApp) {
				shouldBlockInput = isBlockingPopup && popupInputBlockers.Count == 0;
			}


			//
			// 3rd - check for modal blocker
			//
			ModalManager modalManager = Singleton<ModalManager>.instance;
			bool isBlockingModal = false;
			if(!shouldBlockInput && !isBlockingPopup) {
				// Example: with an open modal, no popup and one modal blocker, isBlockingModal is
				// true and the flag is false, so the scene check is skipped and input is disabled;
				// clearing that blocker re-enables input.
				isBlockingModal = modalManager.modalController != null || modalManager.modalStackCount > 0;
				shouldBlockInput = isBlockingModal && modalInputBlockers.Count == 0;
			}

			//
			// 4th - check for scene blocker
			//
			DORTATIA.SceneManager sceneManager = Singleton<DORTATIA.SceneManager>.instance;
			if(!shouldBlockInput && !isBlockingModal) {
				// This check is also reached when a popup is held by popup blockers, because the
				// modal check was skipped and isBlockingModal stayed false.
				bool isBlockingScene = (sceneManager.sceneController != null || sceneManager.navigationStackCount > 0);
				shouldBlockInput = isBlockingScene && sceneInputBlockers.Count == 0;
			}

		}

		//
		// 5th - update the event system
		//
		bool isEventSystemEnabled = this.eventSystem.enabled;

		// The component is written only when its enabled state differs from the flag; enabling
		// sets EventSystem.current to null first, while disabling points it at the singleton's
		// system.
		if(isEventSystemEnabled && !shouldBlockInput) {
			Singleton<NWEventSystem>.instance.eventSystem.enabled = shouldBlockInput;
			EventSystem.current = Singleton<NWEventSystem>.instance.eventSystem;

		} else if(!isEventSystemEnabled && shouldBlockInput) {
			EventSystem.current = null;
			Singleton<NWEventSystem>.instance.eventSystem.enabled = shouldBlockInput;
		}
	}

	private IEnumerator ClearInputBlockerAfterDelay(InputBlocker blocker, float delay) {
		if(blocker == null) {
			yield break;
		}

		// Deactivating or destroying this object stops the coroutine and leaves the token in its
		// set.
		if(delay > 0.0f) {
			yield return CoroutineUtil.WaitForSeconds(delay);
		}

		// Wait for the blocker to account for time scale changes
		while(!blocker.hasElapsedDelay) {
			yield return null;
		}

		this.ClearInputBlocker(blocker);
	}
}
