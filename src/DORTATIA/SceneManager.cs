using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DORTATIA.Profile;
using UnitySceneManager = UnityEngine.SceneManagement.SceneManager;
using LoadSceneMode = UnityEngine.SceneManagement.LoadSceneMode;

namespace DORTATIA
{
	/// <summary>
	/// The navigation stack of full-screen scenes. Pushing a model loads the scene named by its
	/// scene (the engine builds it by name) and hands the model to the scene's controller, which then
	/// appears; the scene below disappears and is unloaded first. Popping goes back to the record
	/// below, loading its scene again with the model it was pushed with. Operations run one after
	/// another, in the order they were asked for.
	/// </summary>
	public class SceneManager : Singleton<SceneManager>
	{
		public List<SceneRecord> navigationStack = new List<SceneRecord>();

		/// <summary>
		/// The controller of the scene on screen; null while none is loaded.
		/// </summary>
		public ISceneController sceneController { get; private set; }

		/// <summary>
		/// False while a scene is being changed.
		/// </summary>
		public bool interactionEnabled
		{
			get { return !runningOperations; }
		}

		/// <summary>
		/// True while the scene on screen runs its disappear animation.
		/// </summary>
		public bool isAnimatingOut { get; private set; }

		private readonly Queue<IEnumerator> operations = new Queue<IEnumerator>();
		private bool runningOperations;
		private SceneModel loadingModel;

		public int navigationStackCount
		{
			get { return navigationStack.Count; }
		}

		/// <summary>
		/// The scene of the top record; the first scene (ActivityMap) while the stack is empty.
		/// </summary>
		public Scene CurrentScene
		{
			get { return navigationStack.Count > 0 ? navigationStack[navigationStack.Count - 1].model.scene : default(Scene); }
		}

		public void PushScene(SceneModel model, bool logAnalytics = true)
		{
			Enqueue(PushSceneCR(model, logAnalytics));
		}

		public void PopScene()
		{
			Enqueue(PopSceneCR());
		}

		/// <summary>
		/// Pops records until the top one shows the given scene, then shows it. With no such record
		/// the stack is left as it is.
		/// </summary>
		public void PopToScene(Scene scene)
		{
			Enqueue(PopToSceneCR(scene));
		}

		/// <summary>
		/// Loads the current scene again with the model it has, so it rebuilds from fresh data.
		/// </summary>
		public void RefreshCurrentScene()
		{
			Enqueue(RefreshCurrentSceneCR());
		}

		/// <summary>
		/// Replaces the navigation stack with the given records and shows the top one.
		/// </summary>
		public void LoadSceneRecordStack(List<SceneRecord> records)
		{
			Enqueue(LoadSceneRecordStackCR(new List<SceneRecord>(records)));
		}

		/// <summary>
		/// After the player's guild changed: the records showing that guild's details get the
		/// player's guild as it is now, so they show it when popped back to.
		/// </summary>
		public void UpdateNavigationStackWithPlayerGuild()
		{
			GuildInfo guildInfo = ProfileManager.Player.GuildInfo;
			foreach (SceneRecord record in navigationStack)
			{
				GuildDetailsSceneModel details = record.model as GuildDetailsSceneModel;
				if (details != null && details.guildInfo != null && guildInfo != null && details.guildInfo.GuildId == guildInfo.GuildId)
				{
					details.guildInfo = guildInfo;
				}
			}
		}

		public SceneRecord PeekScene()
		{
			return navigationStack.Count > 0 ? navigationStack[navigationStack.Count - 1] : null;
		}

		/// <summary>
		/// A scene whose model changed its layout asks for it again: while the model's scene is the
		/// one on screen, the navigation bar is set to the model's layout.
		/// </summary>
		public void UpdateSceneLayout(SceneModel model)
		{
			SceneRecord top = PeekScene();
			if (top != null && top.model == model)
			{
				Singleton<ChromeManager>.instance.NavigationBarForLayout(model.NavigationBarLayout, model.NavigationBarContext);
			}
		}

		/// <summary>
		/// Called from a scene controller's Awake, while its scene loads. A scene loaded by this
		/// manager gets the model it was pushed with; any other is left to start on its own.
		/// </summary>
		public void RegisterSceneController(ISceneController controller)
		{
			if (loadingModel != null && !controller.managedByManager)
			{
				controller.TakeModel(loadingModel);
				sceneController = controller;
			}
		}

		/// <summary>
		/// A scene the host loaded by name, with no model: its controller took its debug model and
		/// becomes the bottom of the stack.
		/// </summary>
		public void StartFirstScene(ISceneController controller, SceneModel model)
		{
			controller.TakeModel(model);
			Enqueue(StartFirstSceneCR(controller, model));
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
			while (operations.Count > 0)
			{
				yield return StartCoroutine(operations.Dequeue());
			}
			runningOperations = false;
		}

		private IEnumerator StartFirstSceneCR(ISceneController controller, SceneModel model)
		{
			navigationStack.Add(new SceneRecord(model));
			sceneController = controller;
			yield return StartCoroutine(controller.Appear(new Transition(null, model, true)));
			// Logged once the scene is up: a scene started on its own may fetch what its model reads.
			model.LogAnalyticsScreenView();
		}

		private IEnumerator PushSceneCR(SceneModel model, bool logAnalytics)
		{
			SceneModel fromModel = navigationStack.Count > 0 ? navigationStack[navigationStack.Count - 1].model : null;
			Transition transition = new Transition(fromModel, model, true);
			yield return StartCoroutine(UnloadCurrentScene(transition));

			// Records flagged removeFromStack are dropped once another scene goes over them.
			navigationStack.RemoveAll(record => record.model.removeFromStack);
			navigationStack.Add(new SceneRecord(model));
			if (logAnalytics)
			{
				model.LogAnalyticsScreenView();
			}
			yield return StartCoroutine(LoadScene(model, transition));
		}

		private IEnumerator PopSceneCR()
		{
			if (navigationStack.Count == 0)
			{
				yield break;
			}
			SceneModel fromModel = navigationStack[navigationStack.Count - 1].model;
			navigationStack.RemoveAt(navigationStack.Count - 1);
			yield return StartCoroutine(ShowTopAfterLeaving(fromModel));
		}

		private IEnumerator PopToSceneCR(Scene scene)
		{
			int index = navigationStack.FindLastIndex(record => record.model.scene == scene);
			if (index < 0)
			{
				yield break;
			}
			SceneModel fromModel = navigationStack[navigationStack.Count - 1].model;
			navigationStack.RemoveRange(index + 1, navigationStack.Count - index - 1);
			yield return StartCoroutine(ShowTopAfterLeaving(fromModel));
		}

		private IEnumerator RefreshCurrentSceneCR()
		{
			if (navigationStack.Count == 0)
			{
				yield break;
			}
			SceneModel model = navigationStack[navigationStack.Count - 1].model;
			Transition transition = new Transition(model, model, false);
			yield return StartCoroutine(UnloadCurrentScene(transition));
			yield return StartCoroutine(LoadScene(model, transition));
		}

		private IEnumerator LoadSceneRecordStackCR(List<SceneRecord> records)
		{
			SceneModel fromModel = navigationStack.Count > 0 ? navigationStack[navigationStack.Count - 1].model : null;
			navigationStack = records;
			yield return StartCoroutine(ShowTopAfterLeaving(fromModel));
		}

		/// <summary>
		/// Takes the scene on screen away and shows the top record, if any.
		/// </summary>
		private IEnumerator ShowTopAfterLeaving(SceneModel fromModel)
		{
			SceneModel toModel = navigationStack.Count > 0 ? navigationStack[navigationStack.Count - 1].model : null;
			Transition transition = new Transition(fromModel, toModel, false);
			yield return StartCoroutine(UnloadCurrentScene(transition));
			if (toModel != null)
			{
				yield return StartCoroutine(LoadScene(toModel, transition));
			}
		}

		private IEnumerator UnloadCurrentScene(Transition transition)
		{
			ISceneController controller = sceneController;
			sceneController = null;
			if (controller == null || (controller as Object) == null)
			{
				yield break;
			}
			isAnimatingOut = true;
			yield return StartCoroutine(controller.Disappear(transition));
			isAnimatingOut = false;
			// The controller sits on the root object of its scene, so this unloads the scene.
			Destroy(controller.gameObject);
		}

		private IEnumerator LoadScene(SceneModel model, Transition transition)
		{
			loadingModel = model;
			AsyncOperation load = UnitySceneManager.LoadSceneAsync(model.scene.ToString(), LoadSceneMode.Additive);
			while (!load.isDone)
			{
				yield return null;
			}
			loadingModel = null;

			// A scene without a controller of the game's (none in the engine's table) shows nothing
			// but still stands on the stack.
			if (sceneController != null)
			{
				yield return StartCoroutine(sceneController.Appear(transition));
			}
		}
	}
}
