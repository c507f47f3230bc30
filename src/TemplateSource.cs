/// <summary>
/// A view that fills template symbols: GetReplacement turns "{symbol}" into the text its templates
/// give; any other text comes back unchanged. isString asks for the localized text where the
/// template has one.
/// </summary>
public interface TemplateSource
{
	string GetReplacement(string objectId, bool isString = false);
}
