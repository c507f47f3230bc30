using System;
using DORTATIA.Config;

/// <summary>
/// A modal asking for one line of text: its header, the placeholder shown while the field is
/// empty, the starting text and the limits on its length. OK and Cancel run the caller's actions;
/// the caller reads the text from the SingleInputFieldModalController and pops the modal.
/// </summary>
public class InputFieldModalModel : SceneModel
{
	public LocalizedString headerText { get; set; }
	public LocalizedString placeholderText { get; set; }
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
