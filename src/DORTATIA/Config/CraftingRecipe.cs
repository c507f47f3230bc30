/*
 * Holds one crafting recipe read from Thrift-serialized config, and works out from the current
 * player profile whether each ingredient is met and whether the recipe can be crafted.
 * GetSatisfaction first returns a result cached by recipe id unless a specific ingredient is
 * forced. Otherwise it builds a map that sends each alternative id to the ingredient it stands in
 * for, and fills per-type balance tables lazily. It then walks the ingredient list once, applies
 * the unlock checks, and stores the result back in the cache. Read and Write convert the recipe to
 * and from a Thrift protocol stream, and ToString builds a one-line debug dump.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
  /// <summary>
  /// Recipe record. The Ingredient* lists are parallel by index, as are the Highlighted* lists. The
  /// three Primary* values are optional and are tracked through __isset.
  /// </summary>
  [Serializable]
  public class CraftingRecipe : TBase
  {
    /// <summary>
    /// Backing field for PrimaryType. Its setter also marks the value as present for Write and
    /// ToString.
    /// </summary>
    private LootItemType _primaryType;
    /// <summary>
    /// Backing field for PrimaryIngredientId. Only the Hero and Relic branches of GetSatisfaction
    /// compare ingredient ids against it.
    /// </summary>
    private string _primaryIngredientId;
    private string _primaryResultId;

    /// <summary>
    /// Per-recipe answer built by GetSatisfaction. Its arrays have one slot per entry of
    /// IngredientIds, in the same order.
    /// </summary>
    public class Satisfaction
    {
      /// <summary>
      /// True only when the recipe is enabled and passes the event, rank, VIP and show-condition
      /// checks.
      /// </summary>
      public bool available;
      /// <summary>
      /// Set only when available, not yet crafted, and every ingredient slot is met.
      /// </summary>
      public bool craftable;
      /// <summary>
      /// Whether CompletedCraftingRecipeIds already contains this recipe's id.
      /// </summary>
      public bool crafted;
      /// <summary>
      /// Per-slot flag telling whether the player meets that ingredient.
      /// </summary>
      public bool[] ingredients;
      /// <summary>
      /// Per-slot owned quantity. Remapped alternatives are summed in for stackable types. Hero and
      /// relic slots hold a count of matching items, and history-based hero slots hold 1.
      /// </summary>
      public long[] balances;
      /// <summary>
      /// For hero and relic slots, the id of the specific profile item chosen to fill that slot. It
      /// is null when the slot is unmet or when the slot is a history-based hero.
      /// </summary>
      public string[] profileIds;
      /// <summary>
      /// Echoes the forced id only when a matching hero or relic was found for the primary slot.
      /// </summary>
      public string forcedIngredientId;
      /// <summary>
      /// Index of the slot that took the primary hero or relic. It stays -1 when no primary slot
      /// was filled.
      /// </summary>
      public int primaryIngredientIndex = -1;
    }

    public CraftingRecipe() {
    }

    /// <summary>
    /// Sets every required field. The Primary* values are not set here, so their isset flags stay
    /// false and Write omits them.
    /// </summary>
    public CraftingRecipe(
      string craftingRecipeId,
      LocalizedString display,
      LocalizedString description,
      CraftingRecipeType craftingRecipeType,
      bool disabled,
      LocalizedString resultTitle,
      LocalizedString resultBody,
      LocalizedString resultButton,
      List<string> eventIds,
      EventPhases eventPhases,
      ShowCondition showCondition,
      int showRank,
      int hideRank,
      int showVipLevel,
      int hideVipLevel,
      List<LootItemType> ingredientTypes,
      List<string> ingredientIds,
      List<int> ingredientAmounts,
      List<LootItemType> highlightedTypes,
      List<string> highlightedIds,
      List<int> highlightedAmounts)
      : this() {
      this.CraftingRecipeId = craftingRecipeId;
      this.Display = display;
      this.Description = description;
      this.CraftingRecipeType = craftingRecipeType;
      this.Disabled = disabled;
      this.ResultTitle = resultTitle;
      this.ResultBody = resultBody;
      this.ResultButton = resultButton;
      this.EventIds = eventIds;
      this.EventPhases = eventPhases;
      this.ShowCondition = showCondition;
      this.ShowRank = showRank;
      this.HideRank = hideRank;
      this.ShowVipLevel = showVipLevel;
      this.HideVipLevel = hideVipLevel;
      this.IngredientTypes = ingredientTypes;
      this.IngredientIds = ingredientIds;
      this.IngredientAmounts = ingredientAmounts;
      this.HighlightedTypes = highlightedTypes;
      this.HighlightedIds = highlightedIds;
      this.HighlightedAmounts = highlightedAmounts;
    }

    /// <summary>
    /// Computes ingredient coverage and craftability for the current player. Passing
    /// forcedIngredientId asks for that specific hero or relic to fill the primary slot. A result
    /// built that way bypasses the cache, both when reading and when storing.
    /// </summary>
    public CraftingRecipe.Satisfaction GetSatisfaction(string forcedIngredientId = null) {
      Profile.Player player = ProfileManager.Player;
      // A null return here means nothing is cached yet for this recipe id.
      CraftingRecipe.Satisfaction result = ProfileManager.instance.craftingCache.GetSatisfactionForRecipe(CraftingRecipeId);
      // A cached result is only reused when no ingredient is forced, because a forced pick changes
      // profileIds and forcedIngredientId.
      if (result != null && String.IsNullOrEmpty(forcedIngredientId)) {
        return result;
      }
      // All slots start unmet with zero balance until the loop below fills them.
      result = new CraftingRecipe.Satisfaction();
      result.ingredients = new bool[IngredientIds.Count];
      result.balances = new long[IngredientIds.Count];
      result.profileIds = new string[IngredientIds.Count];

      // hero remappings for alternatives
      List<CraftingRecipeAlternative> alternatives = ConfigManager.Data.CraftingRecipeAlternatives.GetOrDefault(CraftingRecipeId, new List<CraftingRecipeAlternative>());

      // Maps every id that can count toward an ingredient, the ingredient itself plus its
      // alternatives, onto the canonical ingredient id used in IngredientIds.
      Dictionary<string, string> remappings = new Dictionary<string, string>();
      // Used only for history-based hero slots: the list of hero ids whose Owned history satisfies
      // that ingredient.
      Dictionary<string, List<string>> extraIds = new Dictionary<string, List<string>>();

      for (int ii = 0; ii < IngredientIds.Count; ii++) {
        string ingredientId = IngredientIds[ii];
        // The ingredient maps to itself so the Process* helpers also count the exact id. If one id
        // is also listed as an alternative for a later ingredient, the later assignment wins.
        remappings[ingredientId] = ingredientId;
        // Only the first alternative entry whose IngredientId matches is used for this ingredient.
        var alternative = alternatives.Find(a => a.IngredientId == ingredientId);
        if (alternative != null) {
          // Example: ingredient "A" with alternatives "A2" and "A3" gives A→A, A2→A and A3→A, so
          // holdings of all three are credited to A.
          alternative.AlternativeIds.ForEach(a => {
            remappings[a] = ingredientId;
          });
        }
        // extraIds is filled only under these two conditions, which matches the only lookup into
        // it in the Hero case below.
        if (this.CraftingRecipeType == CraftingRecipeType.AwardFromHistory && IngredientTypes[ii] == LootItemType.Hero) {
          extraIds[ingredientId] = new List<string>() { ingredientId };
          if (alternative != null) {
            extraIds[ingredientId].AddRange(alternative.AlternativeIds);
          }
        }
      }

      // Each table stays null until the first ingredient of that type is seen, so a type the
      // recipe never uses is never read from the profile.
      Dictionary<string, long> balanceHashCurrencies = null;
      Dictionary<string, int> balanceHashCatalysts = null;
      Dictionary<string, int> balanceHashGifts = null;
      Dictionary<string, int> balanceHashScrolls = null;
      Dictionary<string, List<Profile.Hero>> profileHashHeroes = null;
      Dictionary<string, List<Profile.Relic>> profileHashRelics = null;

      // Records, for each hero or relic ingredient id, the number of matching items found the
      // first time that id is seen. It is passed to GetOrAddDefault as the default for that id.
      Dictionary<string, int> counterHero = new Dictionary<string, int>();
      Dictionary<string, int> counterRelic = new Dictionary<string, int>();

      // Only the first slot whose id equals PrimaryIngredientId and whose type matches PrimaryType
      // gets the strongest or forced pick. The flag is cleared once that slot is filled.
      bool needToAssignHero = PrimaryType == LootItemType.Hero;
      bool needToAssignRelic = PrimaryType == LootItemType.Relic;

      // Second pass over the ingredients. It works out balances and, for heroes and relics, claims
      // specific profile items slot by slot.
      for (int ii = 0; ii < IngredientIds.Count; ii++) {
        LootItemType ingredientType = IngredientTypes[ii];
        int amount = IngredientAmounts[ii];
        string ingredientID = IngredientIds[ii];

        switch (ingredientType) {
          case LootItemType.Currency:
            if (balanceHashCurrencies == null) {
              balanceHashCurrencies = ProcessCurrencyList(remappings);
            }
            // GetOrDefault is needed here because ProcessCurrencyList skips ids the player has no
            // currency entry for. An ingredient can therefore be missing from the table. Example:
            // amount 100 with currencies A=60 and A2=50 gives a balance of 110, so the slot is
            // met.
            result.balances[ii] = balanceHashCurrencies.GetOrDefault(ingredientID, 0);
            if (result.balances[ii] >= amount) {
              result.ingredients[ii] = true;
            }
            break;
          case LootItemType.Catalyst:
            if (balanceHashCatalysts == null) {
              balanceHashCatalysts = ProcessCatalystList(remappings);
            }
            // A direct index is used here because ProcessCatalystList writes an entry for every
            // value in remappings, and each ingredient id maps to itself. The same holds for gifts
            // and scrolls below.
            result.balances[ii] = balanceHashCatalysts[ingredientID];
            if (result.balances[ii] >= amount) {
              result.ingredients[ii] = true;
            }
            break;
          case LootItemType.Gift:
            if (balanceHashGifts == null) {
              balanceHashGifts = ProcessGiftList(remappings);
            }
            result.balances[ii] = balanceHashGifts[ingredientID];
            if (result.balances[ii] >= amount) {
              result.ingredients[ii] = true;
            }
            break;
          case LootItemType.Scroll:
            if (balanceHashScrolls == null) {
              balanceHashScrolls = ProcessScrollList(remappings);
            }
            result.balances[ii] = balanceHashScrolls[ingredientID];
            if (result.balances[ii] >= amount) {
              result.ingredients[ii] = true;
            }
            break;
          case LootItemType.Hero:
            // History-based recipes only ask whether the player has ever owned the hero or one of
            // its alternatives. No profile item is consumed or recorded.
            if (this.CraftingRecipeType == CraftingRecipeType.AwardFromHistory) {
              // An id missing from HeroHistories counts as Unencountered, so only an explicit
              // Owned state satisfies the slot.
              if (extraIds[ingredientID].Any(heroId => player.HeroHistories.GetOrDefault(heroId, Profile.HeroHistory.Unencountered) == Profile.HeroHistory.Owned)) {
                result.ingredients[ii] = true;
                result.balances[ii] = 1;
              }
            }
            else {
              // Heroes are grouped by canonical ingredient id and sorted ascending by power. Each
              // slot below takes its hero out of the group, so repeated slots for the same id
              // claim different heroes.
              if (profileHashHeroes == null) {
                profileHashHeroes = ProcessHeroList(remappings);
              }
              List<Profile.Hero> oneList;
              // No group, or a group already emptied by earlier slots for the same id, leaves this
              // slot unmet.
              if (profileHashHeroes.TryGetValue(ingredientID, out oneList) && oneList.Count > 0) {
                int index = 0;
                // Non-primary slots take index 0, the weakest hero left in the group.
                if (needToAssignHero && ingredientID == PrimaryIngredientId) {
                  needToAssignHero = false;
                  // With no forced id, or a forced id that does not belong to this group,
                  // FindIndex returns -1, so the fallback branch below picks the last item.
                  index = oneList.FindIndex(obj => obj.HeroId == forcedIngredientId);
                  if (index >= 0) {
                    result.forcedIngredientId = forcedIngredientId;
                  }
                  else {
                    // we pick the strongest hero
                    index = oneList.Count - 1;
                  }
                  // Example: group powers [10, 20, 30], primary with no forced id, so this slot
                  // takes 30. A second slot for the same id then takes 10 from [10, 20].
                  result.primaryIngredientIndex = ii;
                }
                result.ingredients[ii] = true;
                // The list count is read before the RemoveAt below and is passed as the default
                // value stored for this id.
                result.balances[ii] = counterHero.GetOrAddDefault(ingredientID, oneList.Count);
                result.profileIds[ii] = oneList[index].HeroId;
                // Removing the chosen hero stops a later slot for the same ingredient from
                // claiming it again.
                oneList.RemoveAt(index);
              }
            }
            break;
          // Relics follow the same claim-and-remove logic as heroes. The history-based path exists
          // only for heroes.
          case LootItemType.Relic:
            if (profileHashRelics == null) {
              profileHashRelics = ProcessRelicList(remappings);
            }
            List<Profile.Relic> oneRelicList;
            if (profileHashRelics.TryGetValue(ingredientID, out oneRelicList) && oneRelicList.Count > 0) {
              int index = 0;
              // The primary relic is chosen only when PrimaryType is Relic, so at most one of the
              // hero and relic primary picks can happen.
              if (needToAssignRelic && ingredientID == PrimaryIngredientId) {
                needToAssignRelic = false;
                index = oneRelicList.FindIndex(obj => obj.RelicId == forcedIngredientId);
                if (index >= 0) {
                  result.forcedIngredientId = forcedIngredientId;
                }
                else {
                  // we pick the strongest relic
                  index = oneRelicList.Count - 1;
                }
                result.primaryIngredientIndex = ii;
              }
              result.ingredients[ii] = true;
              // The relic count is read before removal, mirroring the hero branch.
              result.balances[ii] = counterRelic.GetOrAddDefault(ingredientID, oneRelicList.Count);
              result.profileIds[ii] = oneRelicList[index].RelicId;
              oneRelicList.RemoveAt(index);
            }
            break;
        }
      }

      // All five conditions must hold for the recipe to count as available. A disabled recipe, or
      // one whose events yield no event info, is never available regardless of ingredients.
      if (!this.Disabled && UnlockUtils.GetEventInfo(this.EventIds, this.EventPhases) != null &&
        UnlockUtils.GetRankUnlock(this.ShowRank, ShowRank, this.HideRank) == RankUnlock.Unlocked &&
        UnlockUtils.GetVipLevelUnlock(this.ShowVipLevel, this.HideVipLevel, false) &&
        UnlockUtils.GetShowConditionUnlock(this.ShowCondition)) {
        result.available = true;
      }
      // Crafted status is read from the player profile, separate from availability.
      result.crafted = ProfileManager.Player.CompletedCraftingRecipeIds.Contains(CraftingRecipeId);

      // A recipe with an empty ingredient list is craftable whenever it is available and not
      // crafted, because All on an empty array returns true.
      if (result.available && !result.crafted) {
        if (result.ingredients.All(b => b)) {
          result.craftable = true;
        }
      }

      // Only cache if we're not forcing an ingredient
      if (string.IsNullOrEmpty(forcedIngredientId)) {
        // The cache stores the full result, including the heroes and relics chosen by default.
        // Later calls without a forced id receive that same object.
        ProfileManager.instance.craftingCache.SetSatisfactionForRecipe(CraftingRecipeId, result);
      }

      return result;
    }

    /// <summary>
    /// Builds canonical ingredient id → total currency amount. It sums the player's amount of every
    /// id that maps onto the same ingredient.
    /// </summary>
    private Dictionary<string, long> ProcessCurrencyList(Dictionary<string, string> remappings) {
      Dictionary<string, long> balanceHashCurrencies = new Dictionary<string, long>();
      Dictionary<string, Profile.Currency> playerMap = ProfileManager.Player.Currencies;
      Profile.Currency cyPlayer;
      // Iterates the remapping keys, so only ids listed as ingredients or alternatives are read
      // from the player map.
      foreach (KeyValuePair<string, string> kvp in remappings) {
        if (!playerMap.TryGetValue(kvp.Key, out cyPlayer)) {
          continue;
        }
        // Ids the player holds no entry for are skipped and leave no key behind. That is why the
        // caller uses GetOrDefault for currencies.
        balanceHashCurrencies[kvp.Value] = cyPlayer.Amount + balanceHashCurrencies.GetOrDefault(kvp.Value, 0);
      }

      return balanceHashCurrencies;
    }

    /// <summary>
    /// Catalyst counterpart of ProcessCurrencyList, using int counts. Missing ids add 0, so every
    /// canonical id still gets a key.
    /// </summary>
    private Dictionary<string, int> ProcessCatalystList(Dictionary<string, string> remappings) {
      Dictionary<string, int> balanceHashCatalysts = new Dictionary<string, int>();
      Dictionary<string, int> playerMap = ProfileManager.Player.Catalysts;
      foreach (KeyValuePair<string, string> kvp in remappings) {
        // Example: A→A with 2 held and A2→A with 3 held leaves the table at A=5 after both keys
        // are visited, in either order.
        balanceHashCatalysts[kvp.Value] = playerMap.GetOrDefault(kvp.Key, 0) + balanceHashCatalysts.GetOrDefault(kvp.Value, 0);
      }
      return balanceHashCatalysts;
    }

    /// <summary>
    /// Gift counterpart. It writes a key for every canonical id even when the player holds none.
    /// </summary>
    private Dictionary<string, int> ProcessGiftList(Dictionary<string, string> remappings) {
      Dictionary<string, int> balanceHashGifts = new Dictionary<string, int>();
      Dictionary<string, int> playerMap = ProfileManager.Player.Gifts;
      foreach (KeyValuePair<string, string> kvp in remappings) {
        balanceHashGifts[kvp.Value] = playerMap.GetOrDefault(kvp.Key, 0) + balanceHashGifts.GetOrDefault(kvp.Value, 0);
      }
      return balanceHashGifts;
    }

    /// <summary>
    /// Scroll counterpart. It writes a key for every canonical id even when the player holds none.
    /// </summary>
    private Dictionary<string, int> ProcessScrollList(Dictionary<string, string> remappings) {
      Dictionary<string, int> balanceHashScrolls = new Dictionary<string, int>();
      Dictionary<string, int> playerMap = ProfileManager.Player.Scrolls;
      foreach (KeyValuePair<string, string> kvp in remappings) {
        balanceHashScrolls[kvp.Value] = playerMap.GetOrDefault(kvp.Key, 0) + balanceHashScrolls.GetOrDefault(kvp.Value, 0);
      }
      return balanceHashScrolls;
    }
    /// <summary>
    /// Groups the player's heroes by the canonical ingredient id their config id remaps to. Heroes
    /// whose config id is not in the map are ignored.
    /// </summary>
    private Dictionary<string, List<Profile.Hero>> ProcessHeroList(Dictionary<string, string> remapings) {
      Dictionary<string, List<Profile.Hero>> profileHashHeroes = new Dictionary<string, List<Profile.Hero>>();
      HeroPowerComparer comparer = new HeroPowerComparer();

      // Iterates every hero the player owns. The cost grows with roster size, not with the number
      // of ingredients.
      foreach (Profile.Hero objPlayer in ProfileManager.Player.Heroes.Values) {
        string inGameHeroId;
        // Matching uses ConfigHeroId, the hero's config type, while the lists hold individual
        // profile heroes that GetSatisfaction records by HeroId.
        if (!remapings.TryGetValue(objPlayer.ConfigHeroId, out inGameHeroId)) {
          continue;
        }
        List<Profile.Hero> lstGroup;
        if (!profileHashHeroes.TryGetValue(inGameHeroId, out lstGroup)) {
          lstGroup = new List<Profile.Hero>();
          profileHashHeroes[inGameHeroId] = lstGroup;
        }
        // AddSorted with the comparer keeps each group in ascending power order. GetSatisfaction
        // relies on this when it treats the last element as strongest and index 0 as weakest.
        lstGroup.AddSorted(objPlayer, comparer);
      }
      return profileHashHeroes;
    }

    /// <summary>
    /// Relic counterpart of ProcessHeroList. It matches on ConfigRelicId and orders groups by
    /// DisplayPower.
    /// </summary>
    private Dictionary<string, List<Profile.Relic>> ProcessRelicList(Dictionary<string, string> remapings) {
      Dictionary<string, List<Profile.Relic>> profileHashRelics = new Dictionary<string, List<Profile.Relic>>();
      RelicPowerComparer comparer = new RelicPowerComparer();

      foreach (Profile.Relic objPlayer in ProfileManager.Player.Relics.Values) {
        string inGameRelicId;
        if (!remapings.TryGetValue(objPlayer.ConfigRelicId, out inGameRelicId)) {
          continue;
        }
        List<Profile.Relic> lstGroup;
        if (!profileHashRelics.TryGetValue(inGameRelicId, out lstGroup)) {
          lstGroup = new List<Profile.Relic>();
          profileHashRelics[inGameRelicId] = lstGroup;
        }
        lstGroup.AddSorted(objPlayer, comparer);
      }
      return profileHashRelics;
    }

    /// <summary>
    /// Ascending order by Power, with HeroId as a tiebreak so equal-power heroes always sort the
    /// same way.
    /// </summary>
    private class HeroPowerComparer : Comparer<Profile.Hero> {
      public override int Compare(Profile.Hero a, Profile.Hero b) {
        if (a.Power != b.Power) {
          return a.Power.CompareTo(b.Power);
        }
        // String.CompareTo is culture-sensitive, so the order of equal-power heroes follows the
        // current culture's string comparison.
        return a.HeroId.CompareTo(b.HeroId);
      }
    }

    /// <summary>
    /// Ascending order by DisplayPower, with RelicId as the tiebreak.
    /// </summary>
    private class RelicPowerComparer : Comparer<Profile.Relic> {
      public override int Compare(Profile.Relic a, Profile.Relic b) {
        if (a.DisplayPower != b.DisplayPower) {
          return a.DisplayPower.CompareTo(b.DisplayPower);
        }
        return a.RelicId.CompareTo(b.RelicId);
      }
    }

    /// <summary>
    /// The DataMember indices match the Thrift field ids used in Read and Write.
    /// </summary>
    [DataMember(Index = 1)]
    public string CraftingRecipeId {
      get;
      set;
    }

    [DataMember(Index = 10)]
    public LocalizedString Display {
      get;
      set;
    }

    [DataMember(Index = 11)]
    public LocalizedString Description {
      get;
      set;
    }

    [DataMember(Index = 12)]
    public CraftingRecipeType CraftingRecipeType {
      get;
      set;
    }

    [DataMember(Index = 13)]
    public bool Disabled {
      get;
      set;
    }

    [DataMember(Index = 30)]
    public LocalizedString ResultTitle {
      get;
      set;
    }

    [DataMember(Index = 31)]
    public LocalizedString ResultBody {
      get;
      set;
    }

    [DataMember(Index = 32)]
    public LocalizedString ResultButton {
      get;
      set;
    }

    [DataMember(Index = 20)]
    public List<string> EventIds {
      get;
      set;
    }

    [DataMember(Index = 21)]
    public EventPhases EventPhases {
      get;
      set;
    }

    [DataMember(Index = 22)]
    public ShowCondition ShowCondition {
      get;
      set;
    }

    [DataMember(Index = 23)]
    public int ShowRank {
      get;
      set;
    }

    [DataMember(Index = 24)]
    public int HideRank {
      get;
      set;
    }

    [DataMember(Index = 25)]
    public int ShowVipLevel {
      get;
      set;
    }

    [DataMember(Index = 26)]
    public int HideVipLevel {
      get;
      set;
    }

    /// <summary>
    /// Ingredient type for each slot. GetSatisfaction expects this list to be at least as long as
    /// IngredientIds, since it indexes it by the same position.
    /// </summary>
    [DataMember(Index = 40)]
    public List<LootItemType> IngredientTypes {
      get;
      set;
    }

    /// <summary>
    /// Canonical ingredient ids. The size of this list sets the size of every Satisfaction array.
    /// </summary>
    [DataMember(Index = 41)]
    public List<string> IngredientIds {
      get;
      set;
    }

    /// <summary>
    /// Required quantity per slot. It is compared only for currency, catalyst, gift and scroll.
    /// Hero and relic slots are met by any single matching item.
    /// </summary>
    [DataMember(Index = 42)]
    public List<int> IngredientAmounts {
      get;
      set;
    }

    /// <summary>
    /// Highlighted* lists are read and written but not used by GetSatisfaction.
    /// </summary>
    [DataMember(Index = 50)]
    public List<LootItemType> HighlightedTypes {
      get;
      set;
    }

    [DataMember(Index = 51)]
    public List<string> HighlightedIds {
      get;
      set;
    }

    [DataMember(Index = 52)]
    public List<int> HighlightedAmounts {
      get;
      set;
    }

    /// <summary>
    /// Optional field. It selects whether the primary pick in GetSatisfaction applies to a Hero or
    /// a Relic slot. When it was never set, it holds the enum's default value.
    /// </summary>
    [DataMember(Index = 55)]
    public LootItemType PrimaryType {
      get {
        return _primaryType;
      }
      set {
        // Marking isset in the setter lets Write and ToString tell an explicit value from the
        // default. Read also goes through this setter.
        __isset.primaryType = true;
        this._primaryType = value;
      }
    }

    /// <summary>
    /// Optional canonical ingredient id of the primary slot.
    /// </summary>
    [DataMember(Index = 56)]
    public string PrimaryIngredientId {
      get {
        return _primaryIngredientId;
      }
      set {
        __isset.primaryIngredientId = true;
        this._primaryIngredientId = value;
      }
    }

    /// <summary>
    /// Optional field. It is carried through serialization but not read elsewhere in this class.
    /// </summary>
    [DataMember(Index = 57)]
    public string PrimaryResultId {
      get {
        return _primaryResultId;
      }
      set {
        __isset.primaryResultId = true;
        this._primaryResultId = value;
      }
    }

    /// <summary>
    /// Presence flags for the three optional fields. Required fields are tracked by local flags
    /// inside Read instead.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool primaryType;
      public bool primaryIngredientId;
      public bool primaryResultId;
    }

    /// <summary>
    /// Public and mutable, so clearing a flag directly makes Write skip that field even though its
    /// value is still stored.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Reads fields in whatever order the stream provides them. Unknown ids and fields with an
    /// unexpected wire type are skipped. Once the struct ends, a required field that was never read
    /// raises INVALID_DATA.
    /// </summary>
    public void Read (TProtocol iprot) {
      bool isset_craftingRecipeId = false;
      bool isset_display = false;
      bool isset_description = false;
      bool isset_craftingRecipeType = false;
      bool isset_disabled = false;
      bool isset_resultTitle = false;
      bool isset_resultBody = false;
      bool isset_resultButton = false;
      bool isset_eventIds = false;
      bool isset_eventPhases = false;
      bool isset_showCondition = false;
      bool isset_showRank = false;
      bool isset_hideRank = false;
      bool isset_showVipLevel = false;
      bool isset_hideVipLevel = false;
      bool isset_ingredientTypes = false;
      bool isset_ingredientIds = false;
      bool isset_ingredientAmounts = false;
      bool isset_highlightedTypes = false;
      bool isset_highlightedIds = false;
      bool isset_highlightedAmounts = false;
      TField field;
      // Every field loop must be bracketed by ReadStructBegin and ReadStructEnd, and every field
      // by ReadFieldBegin and ReadFieldEnd, to keep the protocol in step.
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        // A Stop field marks the end of this struct's fields.
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String) {
              CraftingRecipeId = iprot.ReadString();
              isset_craftingRecipeId = true;
            } else { 
              // A wrong wire type is skipped rather than failing at once. The missing isset flag
              // then triggers the exception after the loop.
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.Struct) {
              Display = new LocalizedString();
              Display.Read(iprot);
              isset_display = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.Struct) {
              Description = new LocalizedString();
              Description.Read(iprot);
              isset_description = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.I32) {
              CraftingRecipeType = (CraftingRecipeType)iprot.ReadI32();
              isset_craftingRecipeType = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.Bool) {
              Disabled = iprot.ReadBool();
              isset_disabled = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 30:
            if (field.Type == TType.Struct) {
              ResultTitle = new LocalizedString();
              ResultTitle.Read(iprot);
              isset_resultTitle = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 31:
            if (field.Type == TType.Struct) {
              ResultBody = new LocalizedString();
              ResultBody.Read(iprot);
              isset_resultBody = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 32:
            if (field.Type == TType.Struct) {
              ResultButton = new LocalizedString();
              ResultButton.Read(iprot);
              isset_resultButton = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.List) {
              {
                // Each list field is replaced with a fresh list, so a repeated field id in the
                // stream keeps only the last occurrence.
                EventIds = new List<string>();
                TList _list38 = iprot.ReadListBegin();
                for( int _i39 = 0; _i39 < _list38.Count; ++_i39)
                {
                  string _elem40;
                  _elem40 = iprot.ReadString();
                  EventIds.Add(_elem40);
                }
                iprot.ReadListEnd();
              }
              isset_eventIds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == TType.I32) {
              EventPhases = (EventPhases)iprot.ReadI32();
              isset_eventPhases = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 22:
            if (field.Type == TType.I32) {
              ShowCondition = (ShowCondition)iprot.ReadI32();
              isset_showCondition = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 23:
            if (field.Type == TType.I32) {
              ShowRank = iprot.ReadI32();
              isset_showRank = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 24:
            if (field.Type == TType.I32) {
              HideRank = iprot.ReadI32();
              isset_hideRank = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 25:
            if (field.Type == TType.I32) {
              ShowVipLevel = iprot.ReadI32();
              isset_showVipLevel = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 26:
            if (field.Type == TType.I32) {
              HideVipLevel = iprot.ReadI32();
              isset_hideVipLevel = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 40:
            if (field.Type == TType.List) {
              {
                IngredientTypes = new List<LootItemType>();
                TList _list41 = iprot.ReadListBegin();
                for( int _i42 = 0; _i42 < _list41.Count; ++_i42)
                {
                  LootItemType _elem43;
                  _elem43 = (LootItemType)iprot.ReadI32();
                  IngredientTypes.Add(_elem43);
                }
                iprot.ReadListEnd();
              }
              isset_ingredientTypes = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 41:
            if (field.Type == TType.List) {
              {
                IngredientIds = new List<string>();
                TList _list44 = iprot.ReadListBegin();
                for( int _i45 = 0; _i45 < _list44.Count; ++_i45)
                {
                  string _elem46;
                  _elem46 = iprot.ReadString();
                  IngredientIds.Add(_elem46);
                }
                iprot.ReadListEnd();
              }
              isset_ingredientIds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 42:
            if (field.Type == TType.List) {
              {
                IngredientAmounts = new List<int>();
                TList _list47 = iprot.ReadListBegin();
                for( int _i48 = 0; _i48 < _list47.Count; ++_i48)
                {
                  int _elem49;
                  _elem49 = iprot.ReadI32();
                  IngredientAmounts.Add(_elem49);
                }
                iprot.ReadListEnd();
              }
              isset_ingredientAmounts = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 50:
            if (field.Type == TType.List) {
              {
                HighlightedTypes = new List<LootItemType>();
                TList _list50 = iprot.ReadListBegin();
                for( int _i51 = 0; _i51 < _list50.Count; ++_i51)
                {
                  LootItemType _elem52;
                  _elem52 = (LootItemType)iprot.ReadI32();
                  HighlightedTypes.Add(_elem52);
                }
                iprot.ReadListEnd();
              }
              isset_highlightedTypes = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 51:
            if (field.Type == TType.List) {
              {
                HighlightedIds = new List<string>();
                TList _list53 = iprot.ReadListBegin();
                for( int _i54 = 0; _i54 < _list53.Count; ++_i54)
                {
                  string _elem55;
                  _elem55 = iprot.ReadString();
                  HighlightedIds.Add(_elem55);
                }
                iprot.ReadListEnd();
              }
              isset_highlightedIds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 52:
            if (field.Type == TType.List) {
              {
                HighlightedAmounts = new List<int>();
                TList _list56 = iprot.ReadListBegin();
                for( int _i57 = 0; _i57 < _list56.Count; ++_i57)
                {
                  int _elem58;
                  _elem58 = iprot.ReadI32();
                  HighlightedAmounts.Add(_elem58);
                }
                iprot.ReadListEnd();
              }
              isset_highlightedAmounts = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // The optional fields set no local flag, so their absence is not an error. Their
          // presence is recorded by the property setters instead.
          case 55:
            if (field.Type == TType.I32) {
              PrimaryType = (LootItemType)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 56:
            if (field.Type == TType.String) {
              PrimaryIngredientId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 57:
            if (field.Type == TType.String) {
              PrimaryResultId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field ids not known to this version are skipped, so newer writers can add fields
          // without breaking this reader.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // These checks run only after ReadStructEnd, so the whole struct is consumed from the stream
      // before any exception is thrown.
      if (!isset_craftingRecipeId) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_display) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_description) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_craftingRecipeType) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_disabled) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_resultTitle) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_resultBody) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_resultButton) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_eventIds) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_eventPhases) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_showCondition) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_showRank) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_hideRank) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_showVipLevel) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_hideVipLevel) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_ingredientTypes) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_ingredientIds) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_ingredientAmounts) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_highlightedTypes) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_highlightedIds) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_highlightedAmounts) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
    }

    /// <summary>
    /// Writes every required field unconditionally. The reference-typed required values must
    /// therefore be non-null before Write is called, or dereferencing them throws. Optional fields
    /// are written only when their flags say so.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("CraftingRecipe");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "craftingRecipeId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(CraftingRecipeId);
      oprot.WriteFieldEnd();
      field.Name = "display";
      field.Type = TType.Struct;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      // Nested structs write themselves between this field's begin and end markers.
      Display.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "description";
      field.Type = TType.Struct;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      Description.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "craftingRecipeType";
      field.Type = TType.I32;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)CraftingRecipeType);
      oprot.WriteFieldEnd();
      field.Name = "disabled";
      field.Type = TType.Bool;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Disabled);
      oprot.WriteFieldEnd();
      field.Name = "eventIds";
      field.Type = TType.List;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      {
        // The list header carries the element type and count, which Read uses to size its loop.
        oprot.WriteListBegin(new TList(TType.String, EventIds.Count));
        foreach (string _iter59 in EventIds)
        {
          oprot.WriteString(_iter59);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "eventPhases";
      field.Type = TType.I32;
      field.ID = 21;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)EventPhases);
      oprot.WriteFieldEnd();
      field.Name = "showCondition";
      field.Type = TType.I32;
      field.ID = 22;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)ShowCondition);
      oprot.WriteFieldEnd();
      field.Name = "showRank";
      field.Type = TType.I32;
      field.ID = 23;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(ShowRank);
      oprot.WriteFieldEnd();
      field.Name = "hideRank";
      field.Type = TType.I32;
      field.ID = 24;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(HideRank);
      oprot.WriteFieldEnd();
      field.Name = "showVipLevel";
      field.Type = TType.I32;
      field.ID = 25;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(ShowVipLevel);
      oprot.WriteFieldEnd();
      field.Name = "hideVipLevel";
      field.Type = TType.I32;
      field.ID = 26;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(HideVipLevel);
      oprot.WriteFieldEnd();
      field.Name = "resultTitle";
      field.Type = TType.Struct;
      field.ID = 30;
      oprot.WriteFieldBegin(field);
      ResultTitle.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "resultBody";
      field.Type = TType.Struct;
      field.ID = 31;
      oprot.WriteFieldBegin(field);
      ResultBody.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "resultButton";
      field.Type = TType.Struct;
      field.ID = 32;
      oprot.WriteFieldBegin(field);
      ResultButton.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "ingredientTypes";
      field.Type = TType.List;
      field.ID = 40;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.I32, IngredientTypes.Count));
        foreach (LootItemType _iter60 in IngredientTypes)
        {
          oprot.WriteI32((int)_iter60);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "ingredientIds";
      field.Type = TType.List;
      field.ID = 41;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, IngredientIds.Count));
        foreach (string _iter61 in IngredientIds)
        {
          oprot.WriteString(_iter61);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "ingredientAmounts";
      field.Type = TType.List;
      field.ID = 42;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.I32, IngredientAmounts.Count));
        foreach (int _iter62 in IngredientAmounts)
        {
          oprot.WriteI32(_iter62);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "highlightedTypes";
      field.Type = TType.List;
      field.ID = 50;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.I32, HighlightedTypes.Count));
        foreach (LootItemType _iter63 in HighlightedTypes)
        {
          oprot.WriteI32((int)_iter63);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "highlightedIds";
      field.Type = TType.List;
      field.ID = 51;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, HighlightedIds.Count));
        foreach (string _iter64 in HighlightedIds)
        {
          oprot.WriteString(_iter64);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "highlightedAmounts";
      field.Type = TType.List;
      field.ID = 52;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.I32, HighlightedAmounts.Count));
        foreach (int _iter65 in HighlightedAmounts)
        {
          oprot.WriteI32(_iter65);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      // PrimaryType is written based on its flag alone, because an enum value cannot be null.
      if (__isset.primaryType) {
        field.Name = "primaryType";
        field.Type = TType.I32;
        field.ID = 55;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)PrimaryType);
        oprot.WriteFieldEnd();
      }
      // The string optionals need both a set flag and a non-null value, so assigning null through
      // the setter still omits the field.
      if (PrimaryIngredientId != null && __isset.primaryIngredientId) {
        field.Name = "primaryIngredientId";
        field.Type = TType.String;
        field.ID = 56;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(PrimaryIngredientId);
        oprot.WriteFieldEnd();
      }
      if (PrimaryResultId != null && __isset.primaryResultId) {
        field.Name = "primaryResultId";
        field.Type = TType.String;
        field.ID = 57;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(PrimaryResultId);
        oprot.WriteFieldEnd();
      }
      // The Stop marker tells the reader's field loop to end.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Builds a debug string. Nested structs print "&lt;null&gt;" when missing, and the optional
    /// values appear only under the same conditions Write uses.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("CraftingRecipe(");
      __sb.Append(", CraftingRecipeId: ");
      __sb.Append(CraftingRecipeId);
      __sb.Append(", Display: ");
      __sb.Append(Display== null ? "<null>" : Display.ToString());
      __sb.Append(", Description: ");
      __sb.Append(Description== null ? "<null>" : Description.ToString());
      __sb.Append(", CraftingRecipeType: ");
      __sb.Append(CraftingRecipeType);
      __sb.Append(", Disabled: ");
      __sb.Append(Disabled);
      __sb.Append(", ResultTitle: ");
      __sb.Append(ResultTitle== null ? "<null>" : ResultTitle.ToString());
      __sb.Append(", ResultBody: ");
      __sb.Append(ResultBody== null ? "<null>" : ResultBody.ToString());
      __sb.Append(", ResultButton: ");
      __sb.Append(ResultButton== null ? "<null>" : ResultButton.ToString());
      __sb.Append(", EventIds: ");
      __sb.Append(EventIds);
      __sb.Append(", EventPhases: ");
      __sb.Append(EventPhases);
      __sb.Append(", ShowCondition: ");
      __sb.Append(ShowCondition);
      __sb.Append(", ShowRank: ");
      __sb.Append(ShowRank);
      __sb.Append(", HideRank: ");
      __sb.Append(HideRank);
      __sb.Append(", ShowVipLevel: ");
      __sb.Append(ShowVipLevel);
      __sb.Append(", HideVipLevel: ");
      __sb.Append(HideVipLevel);
      __sb.Append(", IngredientTypes: ");
      __sb.Append(IngredientTypes);
      __sb.Append(", IngredientIds: ");
      __sb.Append(IngredientIds);
      __sb.Append(", IngredientAmounts: ");
      __sb.Append(IngredientAmounts);
      __sb.Append(", HighlightedTypes: ");
      __sb.Append(HighlightedTypes);
      __sb.Append(", HighlightedIds: ");
      __sb.Append(HighlightedIds);
      __sb.Append(", HighlightedAmounts: ");
      __sb.Append(HighlightedAmounts);
      // Mirrors Write's presence rules, so the dump shows exactly the optional fields that would
      // be serialized.
      if (__isset.primaryType) {
        __sb.Append(", PrimaryType: ");
        __sb.Append(PrimaryType);
      }
      if (PrimaryIngredientId != null && __isset.primaryIngredientId) {
        __sb.Append(", PrimaryIngredientId: ");
        __sb.Append(PrimaryIngredientId);
      }
      if (PrimaryResultId != null && __isset.primaryResultId) {
        __sb.Append(", PrimaryResultId: ");
        __sb.Append(PrimaryResultId);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
