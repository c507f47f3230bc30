namespace DORTATIA.Gui
{
	/// <summary>
	/// A bar filled to currentFill out of maxFill segments.
	/// </summary>
	public class TemplateAssetBleedBarModel
	{
		public float currentFill { get; set; }
		public int maxFill { get; set; }
	}
}
