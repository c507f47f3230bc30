using DORTATIA.Config;

/// <summary>
/// The labels of common alert buttons.
/// </summary>
public static class LocalizedButtonStrings
{
	public static LocalizedString OK = LocalizedString.Create("BUTTON_OK", "OK");
	public static LocalizedString CONTINUE = LocalizedString.Create("BUTTON_CONTINUE", "Continue");
}
