/// <summary>
/// The stamina store: the store the config's store settings name for stamina.
/// </summary>
public class StoreStaminaSceneModel : StoreCurrenciesSceneModel
{
	public StoreStaminaSceneModel() : base(ConfigManager.Data.StoreSettings.StaminaStore)
	{
	}

	public override Scene scene
	{
		get { return Scene.StoreStamina; }
	}
}
