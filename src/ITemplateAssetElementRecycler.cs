/// <summary>
/// A part of a template view's prefab that cleans itself up when the view's item is recycled.
/// </summary>
public interface ITemplateAssetElementRecycler
{
	void Recycle();
}
