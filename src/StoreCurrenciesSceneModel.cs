/// <summary>
/// The store screen for one store of the config, under a navigation bar showing its title and the
/// player's currencies.
/// </summary>
public class StoreCurrenciesSceneModel : SceneModel
{
	public StoreCurrenciesSceneModel(string storeId)
	{
		this.storeId = storeId;
	}

	public string storeId { get; private set; }

	public override Scene scene
	{
		get { return Scene.StoreCurrencies; }
	}

	public override BackgroundLayout BackgroundLayout
	{
		get { return global::BackgroundLayout.CircleDarkTileLayout(); }
	}

	public override ChromeLayout ChromeLayout
	{
		get { return ChromeLayout.NavigationBar; }
	}

	public override NavigationBarLayout NavigationBarLayout
	{
		get { return global::NavigationBarLayout.TitleAndCurrencies; }
	}

	/// <summary>
	/// The store's title.
	/// </summary>
	public override string NavigationBarContext
	{
		get { return ConfigManager.Data.Stores[storeId].Display; }
	}

	public override string analyticsDetails
	{
		get { return storeId; }
	}
}
