/// <summary>
/// The gem store: the store the config's store settings name for gems.
/// </summary>
public class StoreGemsSceneModel : StoreCurrenciesSceneModel
{
	public StoreGemsSceneModel() : base(ConfigManager.Data.StoreSettings.GemsStore)
	{
	}

	public override Scene scene
	{
		get { return Scene.StoreGems; }
	}
}
