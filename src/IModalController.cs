/// <summary>
/// A modal as the modal manager and the scene below it see it, whatever its model type: its name,
/// its root object and its model (from ISceneController).
/// </summary>
public interface IModalController : ISceneController
{
	string GetName();
	bool waitForAnimatingOutSceneController { get; }
	void OnScrimPressedCallback();
}
