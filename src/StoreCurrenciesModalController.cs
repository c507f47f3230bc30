using System.Collections;

/// <summary>
/// The gem and stamina stores, pushed as modals (StoreGemsSceneModel, StoreStaminaSceneModel): the
/// model's store of the config, listed by the modal's StoreView, which owns its table.
/// </summary>
public class StoreCurrenciesModalController : ModalController<StoreCurrenciesSceneModel>
{
	public StoreView storeView;

	public override SceneModel DebugSceneModel()
	{
		return new StoreGemsSceneModel();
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
