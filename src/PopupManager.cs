using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnitySceneManager = UnityEngine.SceneManagement.SceneManager;
using LoadSceneMode = UnityEngine.SceneManagement.LoadSceneMode;

/// <summary>
/// Popups: alerts shown above every modal, one at a time. A popup asked for while another shows
/// waits in the queue and shows when that one is popped.
/// </summary>
public class PopupManager : Singleton<PopupManager>
{
	private readonly Queue<SceneModel> popupQueue = new Queue<SceneModel>();

	/// <summary>
	/// The model of the popup on screen, or null.
	/// </summary>
	public SceneModel currentPopup { get; private set; }

	/// <summary>
	/// The controller of the popup on screen; null while none is up or its scene has no controller.
	/// </summary>
	public MonoBehaviour popupController { get; private set; }

	public int popupQueueCount
	{
		get { return popupQueue.Count; }
	}

	public void LoadPopup(SceneModel model)
	{
		if (currentPopup == null)
		{
			Show(model);
		}
		else
		{
			popupQueue.Enqueue(model);
		}
	}

	public void PopPopup()
	{
		if (popupController != null)
		{
			Destroy(popupController.gameObject);
		}
		popupController = null;
		currentPopup = null;
		if (popupQueue.Count > 0)
		{
			Show(popupQueue.Dequeue());
		}
	}

	private void Show(SceneModel model)
	{
		currentPopup = model;
		UnitySceneManager.LoadSceneAsync(model.scene.ToString(), LoadSceneMode.Additive);
	}
}
