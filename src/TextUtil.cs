using System.Globalization;

/// <summary>
/// Text measures for input limits.
/// </summary>
public static class TextUtil
{
	/// <summary>
	/// The characters a player sees: a letter with combining marks or an emoji made of a surrogate
	/// pair counts once.
	/// </summary>
	public static int CharacterCount(string text)
	{
		return string.IsNullOrEmpty(text) ? 0 : new StringInfo(text).LengthInTextElements;
	}
}
