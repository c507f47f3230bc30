using System.Collections;
using UnityEngine;

/// <summary>
/// A scene controller as SceneManager and ModalManager drive it, whatever its model type: they hand
/// it its model, run its appear and disappear, and tell it about modals shown over it.
/// </summary>
public interface ISceneController
{
	SceneModel sceneModel { get; }
	GameObject gameObject { get; }
	bool managedByManager { get; }
	void TakeModel(SceneModel model);
	IEnumerator Appear(Transition transition);
	IEnumerator Disappear(Transition transition);
	IEnumerator ModalDidAppear(IModalController modal);
	IEnumerator ModalWillDisappear(IModalController modal);
	IEnumerator ModalDidDisappear(IModalController modal);
	void BackButtonCallback();
}
