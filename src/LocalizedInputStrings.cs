using DORTATIA.Config;

/// <summary>
/// The status and error strings of length-limited input fields; {0} is the number of characters.
/// </summary>
public static class LocalizedInputStrings
{
	/// <summary>
	/// Messages come in single and plural pairs; the SINGLE defaults read right only for a count of
	/// one, since they drop the plural s.
	/// </summary>
	public static LocalizedString CHARACTERS_MIN_SINGLE_FORMAT = LocalizedString.Create("CHARACTERS_MIN_SINGLE_FORMAT", "at least {0} character");
	public static LocalizedString CHARACTERS_MIN_PLURAL_FORMAT = LocalizedString.Create("CHARACTERS_MIN_PLURAL_FORMAT", "at least {0} characters");
	public static LocalizedString CHARACTERS_MAX_SINGLE_FORMAT = LocalizedString.Create("CHARACTERS_MAX_SINGLE_FORMAT", "{0} character max");
	public static LocalizedString CHARACTERS_MAX_PLURAL_FORMAT = LocalizedString.Create("CHARACTERS_MAX_PLURAL_FORMAT", "{0} characters max");
	/// <summary>
	/// LEFT counts the characters still free, e.g. a limit of 20 with 17 typed gives 3 characters
	/// left.
	/// </summary>
	public static LocalizedString CHARACTERS_LEFT_SINGLE_FORMAT = LocalizedString.Create("CHARACTERS_LEFT_SINGLE_FORMAT", "{0} character left");
	public static LocalizedString CHARACTERS_LEFT_PLURAL_FORMAT = LocalizedString.Create("CHARACTERS_LEFT_PLURAL_FORMAT", "{0} characters left");
}
