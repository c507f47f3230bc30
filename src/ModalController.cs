using UnityEngine;
using DORTATIA;

/// <summary>
/// Root of a modal scene, shown over the current scene by ModalManager with the same life cycle as a
/// scene. A modal started on its own takes its DebugSceneModel() once the app has started.
/// </summary>
public abstract class ModalController<T> : SceneController<T>, IModalController where T : SceneModel
{
	protected override void RegisterWithManager()
	{
		Singleton<ModalManager>.instance.RegisterModalController(this);
	}

	protected override void StartAsFirstScene(T debugModel)
	{
		Singleton<ModalManager>.instance.StartFirstModal(this, debugModel);
	}

	public virtual string GetName()
	{
		return GetType().Name;
	}

	/// <summary>
	/// A tap on the dimmed area around the modal; by default it closes the modal.
	/// </summary>
	public virtual void OnScrimPressedCallback()
	{
		Singleton<ModalManager>.instance.PopModal();
	}

	/// <summary>
	/// When true, a push of this modal waits until the scene below has finished animating out.
	/// </summary>
	public virtual bool waitForAnimatingOutSceneController
	{
		get { return false; }
	}

	/// <summary>
	/// The device back button; by default it closes the modal.
	/// </summary>
	public override void BackButtonCallback()
	{
		Singleton<ModalManager>.instance.PopModal();
	}
}
