/*
 * Kinds of template symbol, grouped by the group comments rather than by value. Values are
 * explicit, run up to CraftingRecipeList at 79, and skip 23 to 39, 48 and 49.
 */
namespace DORTATIA.Config {
	public enum TemplateSymbolType {
		// Group: Online
		HeroCard,
		/// <summary>
		/// CatalystCard and CurrencyCard are 1 and 2, counting on from HeroCard at 0; the later
		/// card kinds jump to 51 and above.
		/// </summary>
		CatalystCard,
		CurrencyCard,
		GiftCard = 51,
		RelicCard = 59,
		ScrollCard = 60,
		CrateCard = 66,
		GenericCard = 65,

		// Group: Battle
		HeroSkeleton = 3,

		// Group: Unity
		CurrencyIconSmall = 4,
		CurrencyIconLarge = 5,
		FontMaterial = 6,
		FontGradient = 55,
		Prefab = 7,
		Sprite = 8,
		AsyncSprite = 40,
		Skeleton = 9,
		HeroPortrait = 42,
		AsyncCurrencyIconSmall = 43,
		AsyncCurrencyIconLarge = 44,
		TemplatePrefab = 45,
		TemplatePrefabList = 46,
		HeroSkeletonAndAmbientFX = 47,

		// Group: UI
		Store = 10,
		PopupMessage = 11,
		DungeonQuest = 12,
		AllyMission = 13,
		RaidBoss = 41,
		GachaOffer = 14,
		Leaderboard = 15,
		GuildLeaderboard = 50,
		CardOffer = 52,
		GuildWarActivity = 54,
		GuildWarMatch = 56,
		SubscriptionOffer = 61,
		World = 62,
		CraftingRecipe = 63,
		/// <summary>
		/// CraftingRecipeList, at 79, is the highest value, listed next to CraftingRecipe rather
		/// than last.
		/// </summary>
		CraftingRecipeList = 79,
		InboxCampaign = 64,
		DownloadableScene = 69,
		Pvp = 70,
		ShowcaseList = 74,

		// Group: Misc
		CurrencyText = 16,
		Event = 17,
		EventList = 67,
		EventPhases = 68,
		Transform = 18,
		String = 19,
		URL = 20,
		Color = 21,
		Flag = 22,
		IAPProduct = 53,
		DateTime = 57,
		Number = 58,
		StoreFront = 71,
		LegacyIapGemsOffer = 72,
		Offer = 73,
		LootBox = 75,
		LootBoxGroup = 76,
		CostCurrencyImageOffer = 77,
		CostCurrencyImageLargeOffer = 78,
	}
}
