using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DORTATIA;
using UnitySceneManager = UnityEngine.SceneManagement.SceneManager;
using LoadSceneMode = UnityEngine.SceneManagement.LoadSceneMode;

/// <summary>
/// The stack of modals shown over the current scene. A modal pushed over another keeps the one
/// below up and running under it (a coroutine of it may wait for the new modal's answer), unless
/// that one is flagged removeFromStack; popping the top shows the record below again, loading it
/// when it is not up (an inserted one). Records flagged removeFromStack are dropped on the way. The
/// scene under the modals is told when a modal appears and disappears. Operations run one after
/// another, in the order they were asked for. While a modal is up and no operation runs, a scrim
/// stands behind it, whose tap goes to the top modal's OnScrimPressedCallback.
/// </summary>
public class ModalManager : Singleton<ModalManager>
{
	public List<SceneRecord> modalStack = new List<SceneRecord>();

	/// <summary>
	/// The modal on screen; null while none is shown.
	/// </summary>
	public IModalController modalController { get; private set; }

	/// <summary>
	/// The modals kept up under the top one, by their record.
	/// </summary>
	private readonly Dictionary<SceneRecord, IModalController> keptModals = new Dictionary<SceneRecord, IModalController>();

	private readonly Queue<IEnumerator> operations = new Queue<IEnumerator>();
	private bool runningOperations;
	private SceneModel loadingModel;
	private GameObject scrim;

	public int modalStackCount
	{
		get { return modalStack.Count; }
	}

	public SceneRecord PeekScene()
	{
		return modalStack.Count > 0 ? modalStack[modalStack.Count - 1] : null;
	}

	public void PushModal(SceneModel model)
	{
		Enqueue(PushModalCR(model));
	}

	/// <summary>
	/// Shows the modal now when none is up; otherwise slips it in under the modal on screen, so it
	/// shows when that one closes.
	/// </summary>
	public void PushInsertModal(SceneModel model)
	{
		Enqueue(PushInsertModalCR(model));
	}

	public void PopModal()
	{
		Enqueue(PopModalCR());
	}

	/// <summary>
	/// Takes every modal away at once; nothing below is shown again.
	/// </summary>
	public void ClearAllModals()
	{
		Enqueue(ClearAllModalsCR());
	}

	/// <summary>
	/// Called from a modal controller's Awake, while its scene loads. A modal loaded by this manager
	/// gets the model it was pushed with; any other is left to start on its own.
	/// </summary>
	public void RegisterModalController(IModalController controller)
	{
		if (loadingModel != null && !controller.managedByManager)
		{
			controller.TakeModel(loadingModel);
			modalController = controller;
		}
	}

	/// <summary>
	/// A modal the host loaded by name, with no model: it took its debug model and becomes the only
	/// record.
	/// </summary>
	public void StartFirstModal(IModalController controller, SceneModel model)
	{
		controller.TakeModel(model);
		Enqueue(StartFirstModalCR(controller, model));
	}

	private void Enqueue(IEnumerator operation)
	{
		operations.Enqueue(operation);
		if (!runningOperations)
		{
			runningOperations = true;
			StartCoroutine(RunOperations());
		}
	}

	private IEnumerator RunOperations()
	{
		ShowScrim(false);
		while (operations.Count > 0)
		{
			yield return StartCoroutine(operations.Dequeue());
		}
		runningOperations = false;
		ShowScrim(modalController != null);
	}

	/// <summary>
	/// Takes the scrim away, and when shown puts a new one up, the newest object over the scenes.
	/// </summary>
	private void ShowScrim(bool shown)
	{
		if (scrim != null)
		{
			Destroy(scrim);
		}
		if (shown)
		{
			scrim = new GameObject("scrim", typeof(RectTransform), typeof(Image));
			scrim.transform.SetParent(transform, false);
			scrim.AddComponent<DarkenButton>().Setup(param => modalController.OnScrimPressedCallback());
		}
	}

	private IEnumerator StartFirstModalCR(IModalController controller, SceneModel model)
	{
		modalStack.Add(new SceneRecord(model));
		modalController = controller;
		yield return StartCoroutine(AppearModal(controller, new Transition(null, model, true)));
	}

	private IEnumerator PushModalCR(SceneModel model)
	{
		SceneRecord top = PeekScene();
		Transition transition = new Transition(top != null ? top.model : null, model, true);
		if (top != null && !top.model.removeFromStack && modalController != null)
		{
			keptModals[top] = modalController;
			modalController = null;
		}
		else
		{
			yield return StartCoroutine(HideCurrentModal(transition));
		}
		modalStack.RemoveAll(record => record.model.removeFromStack);
		yield return StartCoroutine(HideDroppedModals(transition));
		modalStack.Add(new SceneRecord(model));
		yield return StartCoroutine(LoadModal(model, transition));
	}

	private IEnumerator PushInsertModalCR(SceneModel model)
	{
		if (modalStack.Count == 0)
		{
			yield return StartCoroutine(PushModalCR(model));
		}
		else
		{
			modalStack.Insert(modalStack.Count - 1, new SceneRecord(model));
		}
	}

	private IEnumerator PopModalCR()
	{
		if (modalStack.Count == 0)
		{
			yield break;
		}
		SceneModel fromModel = modalStack[modalStack.Count - 1].model;
		modalStack.RemoveAt(modalStack.Count - 1);
		modalStack.RemoveAll(record => record.model.removeFromStack);
		SceneRecord below = PeekScene();
		Transition transition = new Transition(fromModel, below != null ? below.model : null, false);
		yield return StartCoroutine(HideCurrentModal(transition));
		yield return StartCoroutine(HideDroppedModals(transition));
		IModalController kept;
		if (below != null && keptModals.TryGetValue(below, out kept))
		{
			keptModals.Remove(below);
			modalController = kept;
		}
		else if (below != null)
		{
			yield return StartCoroutine(LoadModal(below.model, transition));
		}
	}

	private IEnumerator ClearAllModalsCR()
	{
		SceneRecord top = PeekScene();
		modalStack.Clear();
		if (top != null)
		{
			Transition transition = new Transition(top.model, null, false);
			yield return StartCoroutine(HideCurrentModal(transition));
			yield return StartCoroutine(HideDroppedModals(transition));
		}
	}

	private IEnumerator HideCurrentModal(Transition transition)
	{
		IModalController controller = modalController;
		modalController = null;
		yield return StartCoroutine(HideModal(controller, transition));
	}

	/// <summary>
	/// Takes away the kept modals whose records have left the stack.
	/// </summary>
	private IEnumerator HideDroppedModals(Transition transition)
	{
		foreach (SceneRecord record in new List<SceneRecord>(keptModals.Keys))
		{
			if (!modalStack.Contains(record))
			{
				IModalController controller = keptModals[record];
				keptModals.Remove(record);
				yield return StartCoroutine(HideModal(controller, transition));
			}
		}
	}

	private IEnumerator HideModal(IModalController controller, Transition transition)
	{
		if (controller == null || (controller as Object) == null)
		{
			yield break;
		}
		ISceneController scene = Singleton<DORTATIA.SceneManager>.instance.sceneController;
		if (scene != null)
		{
			yield return StartCoroutine(scene.ModalWillDisappear(controller));
		}
		yield return StartCoroutine(controller.Disappear(transition));
		Destroy(controller.gameObject);
		if (scene != null)
		{
			yield return StartCoroutine(scene.ModalDidDisappear(controller));
		}
	}

	private IEnumerator LoadModal(SceneModel model, Transition transition)
	{
		loadingModel = model;
		AsyncOperation load = UnitySceneManager.LoadSceneAsync(model.scene.ToString(), LoadSceneMode.Additive);
		while (!load.isDone)
		{
			yield return null;
		}
		loadingModel = null;

		if (modalController != null)
		{
			yield return StartCoroutine(AppearModal(modalController, transition));
		}
	}

	private IEnumerator AppearModal(IModalController controller, Transition transition)
	{
		if (controller.waitForAnimatingOutSceneController)
		{
			while (Singleton<DORTATIA.SceneManager>.instance.isAnimatingOut)
			{
				yield return null;
			}
		}
		yield return StartCoroutine(controller.Appear(transition));
		ISceneController scene = Singleton<DORTATIA.SceneManager>.instance.sceneController;
		if (scene != null)
		{
			yield return StartCoroutine(scene.ModalDidAppear(controller));
		}
	}
}
