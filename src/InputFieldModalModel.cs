using System;

/// <summary>
/// A modal asking for one line of text: a header, the field (with placeholder, starting text and
/// length limits) and OK and Cancel actions.
/// </summary>
public class InputFieldModalModel : SceneModel
{
	public string headerText { get; set; }
	public string placeholderText { get; set; }
	public string defaultInputFieldText { get; set; }
	public int characterLimit { get; set; }
	public int minimumCharacters { get; set; }
	public Action okAction { get; set; }
	public Action cancelAction { get; set; }

	public override Scene scene
	{
		get { return Scene.InputFieldModal; }
	}

	public override BackgroundLayout BackgroundLayout
	{
		get { return new BackgroundLayout(); }
	}

	public override ChromeLayout ChromeLayout
	{
		get { return ChromeLayout.None; }
	}

	public override NavigationBarLayout NavigationBarLayout
	{
		get { return NavigationBarLayout.None; }
	}
}
