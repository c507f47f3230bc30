/// <summary>
/// The display-name modal's controller; screens tell it apart from other modals by its name.
/// </summary>
public class ChangePlayerDisplayController : ModalController<ChangePlayerDisplayModel>
{
	public static string controllerName = "ChangePlayerDisplayController";

	public override string GetName()
	{
		return controllerName;
	}
}
