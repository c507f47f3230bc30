/// <summary>
/// The layer an input blocker belongs to. NWEventSystem checks them in the order App, Popup, Modal,
/// Scene.
/// </summary>
public enum InputBlockerType
{
	App,
	Scene,
	Modal,
	Popup,
}
