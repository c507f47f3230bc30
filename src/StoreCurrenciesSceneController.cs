using System.Collections;

/// <summary>
/// The store screen (StoreWidget and StoreLinkView push it): the model's store of the config, listed
/// by the scene's StoreView, which owns its table.
/// </summary>
public class StoreCurrenciesSceneController : SceneController<StoreCurrenciesSceneModel>
{
	public StoreView storeView;

	public override SceneModel DebugSceneModel()
	{
		return new StoreCurrenciesSceneModel(ConfigManager.Data.StoreSettings.GemsStore);
	}

	public override IEnumerator SetupAssetDependencies()
	{
		storeView.PrefetchAssets(ConfigManager.Data.Stores[model.storeId], assetLoader);
		yield break;
	}

	public override IEnumerator SetupLayout()
	{
		storeView.tableOwner = true;
		storeView.Setup(ConfigManager.Data.Stores[model.storeId], assetLoader, this);
		yield break;
	}
}
