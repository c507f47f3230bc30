using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DORTATIA;

/// <summary>
/// Root of a scene. SceneManager hands it the model it was pushed with (in Awake, while the scene
/// loads), then runs Appear: SetupAssetDependencies, the wait for those assets, SetupLayout,
/// AnimateControllerAppear and ControllerDidAppear (a scene with a tutorial starts its
/// SetupTutorial itself, from its layout). Popping runs Disappear:
/// ControllerWillDisappear, AnimateControllerDisappear and ControllerDidDisappear, then the scene is
/// unloaded. A scene started on its own, with no model handed in, waits for the app's start-up and
/// takes its DebugSceneModel().
/// </summary>
public abstract class SceneController<T> : MonoBehaviour, ISceneController where T : SceneModel
{
	public T model;

	/// <summary>
	/// The panel the scene's content fills; scenes size their lists and park pooled views by it.
	/// </summary>
	public RectTransform mainPanel;

	protected Rect emptyRect = new Rect();
	protected List<string> emptyTemplates = new List<string>();

	/// <summary>
	/// Scrolls the scene's table to the normalized position (1 the top): at once, or animated
	/// through the table's scrollTarget.
	/// </summary>
	protected void ScrollToVerticalPosition(float position, bool animated)
	{
		TableRect table = GetComponentInChildren<TableRect>();
		if (animated)
		{
			table.scrollTarget = position;
		}
		else
		{
			table.verticalNormalizedPosition = position;
		}
	}

	private AssetLoader _assetLoader;

	/// <summary>
	/// Holds the assets this scene queues in SetupAssetDependencies; released when the scene goes.
	/// </summary>
	public AssetLoader assetLoader
	{
		get
		{
			if (_assetLoader == null)
			{
				_assetLoader = new AssetLoader(GetType().Name);
			}
			return _assetLoader;
		}
	}

	public SceneModel sceneModel
	{
		get { return model; }
	}

	/// <summary>
	/// True once a manager has handed this controller its model; it then runs the life cycle.
	/// </summary>
	public bool managedByManager { get; private set; }

	protected void Awake()
	{
		RegisterWithManager();
	}

	protected virtual void RegisterWithManager()
	{
		Singleton<DORTATIA.SceneManager>.instance.RegisterSceneController(this);
	}

	/// <summary>
	/// Runs only for a controller that no manager took: the scene was started on its own.
	/// </summary>
	protected IEnumerator Start()
	{
		if (managedByManager)
		{
			yield break;
		}

		yield return StartCoroutine(WomApp.WaitForAppInit());

		if (managedByManager)
		{
			yield break;
		}

		StartAsFirstScene((T)DebugSceneModel());
	}

	protected virtual void StartAsFirstScene(T debugModel)
	{
		Singleton<DORTATIA.SceneManager>.instance.StartFirstScene(this, debugModel);
	}

	public void TakeModel(SceneModel sceneModel)
	{
		model = (T)sceneModel;
		managedByManager = true;
	}

	public IEnumerator Appear(Transition transition)
	{
		yield return StartCoroutine(SetupAssetDependencies());
		yield return StartCoroutine(assetLoader.WaitForLoad());
		yield return StartCoroutine(SetupLayout());
		yield return StartCoroutine(AnimateControllerAppear(transition));
		ControllerDidAppear();
	}

	public IEnumerator Disappear(Transition transition)
	{
		yield return StartCoroutine(ControllerWillDisappear());
		yield return StartCoroutine(AnimateControllerDisappear(transition));
		ControllerDidDisappear();
	}

	/// <summary>
	/// The model used when this scene is started on its own: a model that needs nothing set on it
	/// (a public parameterless constructor, as the debug screen's) serves as is; other scenes that
	/// can run alone override this.
	/// </summary>
	public virtual SceneModel DebugSceneModel()
	{
		if (typeof(T).GetConstructor(System.Type.EmptyTypes) != null)
		{
			return System.Activator.CreateInstance<T>();
		}
		throw new System.NotSupportedException(GetType().Name + " has no DebugSceneModel and cannot be started on its own");
	}

	public virtual IEnumerator SetupAssetDependencies()
	{
		yield break;
	}

	public virtual IEnumerator SetupLayout()
	{
		yield break;
	}

	public virtual IEnumerator SetupTutorial()
	{
		yield break;
	}

	public virtual IEnumerator AnimateControllerAppear(Transition transition)
	{
		yield break;
	}

	public virtual IEnumerator AnimateControllerDisappear(Transition transition)
	{
		yield break;
	}

	public virtual void ControllerDidAppear()
	{
	}

	public virtual IEnumerator ControllerWillDisappear()
	{
		yield break;
	}

	public virtual void ControllerDidDisappear()
	{
	}

	public virtual IEnumerator ModalDidAppear(IModalController modal)
	{
		yield break;
	}

	public virtual IEnumerator ModalWillDisappear(IModalController modal)
	{
		yield break;
	}

	public virtual IEnumerator ModalDidDisappear(IModalController modal)
	{
		yield break;
	}

	/// <summary>
	/// The device back button; by default it pops this scene.
	/// </summary>
	public virtual void BackButtonCallback()
	{
		Singleton<DORTATIA.SceneManager>.instance.PopScene();
	}

	public virtual void OnDestroy()
	{
		if (_assetLoader != null)
		{
			_assetLoader.ReleaseAll();
		}
	}
}
