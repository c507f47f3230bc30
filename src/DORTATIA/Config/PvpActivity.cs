/*
 * Holds the configuration of one PvP activity and moves it to and from a Thrift protocol. Read
 * walks tagged fields in any order, skips unknown or wrongly typed ones, and throws at the end if
 * any required field was missing. Four optional fields, the three template prefetch lists and
 * PvpGroupIds, are tracked in __isset, and Write and ToString emit them only when flagged and
 * non-null. After Read, Setup must run against a Data whose tables already hold the referenced
 * assets, groups and card offers; it swaps ids for objects. The player checks then combine those
 * resolved card offers with the cost fields to decide whether a player can afford, or can buy,
 * attack, revenge and skip currency.
 */
namespace DORTATIA.Config
{
  using System;
  using System.Collections.Generic;
  using Thrift;
  using Thrift.Collections;
  using Thrift.Protocol;

  /// <summary>
  /// A Thrift-style struct that also carries behaviour. Wire fields are public properties, objects
  /// derived from them are private-set properties filled by Setup, and __isset records which
  /// optional fields hold data. A new instance has every list null and every __isset flag false.
  /// Setup, the player checks and Write all dereference lists without null checks, so the instance
  /// must be filled by Read or by the full constructor first.
  /// </summary>
  [Serializable]
  public class PvpActivity : IConfigSetup, IPvpActivity, ISituationProvider, Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    /// <summary>
    /// Leaves every property at its default (null lists and strings, zero numbers, all __isset
    /// flags false). Fill it through Read or the setters before calling Setup or Write, since both
    /// dereference the lists directly.
    /// </summary>
    public PvpActivity() {
    }

    /// <summary>
    /// Sets every required field from its arguments and chains to this() first. The lists are
    /// stored by reference, not copied, so later changes made through the caller's list objects
    /// show up here. The three prefetch lists and PvpGroupIds are not parameters: their __isset
    /// flags stay false, so Write omits them until a setter assigns them. Setup still loops over
    /// PvpGroupIds, so assign that property before calling Setup on an instance built this way.
    /// </summary>
    public PvpActivity(string pvpActivityId, int displayOrder, LocalizedString display, List<string> eventIds, EventPhases eventPhases, List<string> attackerSituationIds, List<string> defenderSituationIds, int showRank, int unlockRank, int hideRank, List<string> displayCurrencyIds, List<string> displayBattleTowerCurrencyIds, List<string> displayBattleRevengeCurrencyIds, string assetId, List<string> templateIds, string totemAssetId, List<string> totemTemplateIds, string revengeBannerAssetId, List<string> revengeBannerTemplateIds, string leaderboardId, string soloCurrencyId, string guildCurrencyId, string attackCurrencyId, string skipCurrencyId, string revengeCurrencyId, string attackCurrencyCardOfferId, string skipCurrencyCardOfferId, string revengeCurrencyCardOfferId, long betweenBattleSeconds, long duringBattleSeconds, int demotionLossCount, int allowedContinues, bool showMidBattleWinModal, int attackCurrencyCost, int boostedCurrencyCost, double boostedPowerMultiplier, string musicAssetId, List<double> affinityPercentageInitial, List<double> affinityPercentageGeneral, string defenderIconLeft, string defenderIconRight, string attackerIconLeft, string attackerIconRight) : this()
    {
      this.PvpActivityId = pvpActivityId;
      this.DisplayOrder = displayOrder;
      this.Display = display;
      this.EventIds = eventIds;
      this.EventPhases = eventPhases;
      this.AttackerSituationIds = attackerSituationIds;
      this.DefenderSituationIds = defenderSituationIds;
      this.ShowRank = showRank;
      this.UnlockRank = unlockRank;
      this.HideRank = hideRank;
      this.DisplayCurrencyIds = displayCurrencyIds;
      this.DisplayBattleTowerCurrencyIds = displayBattleTowerCurrencyIds;
      this.DisplayBattleRevengeCurrencyIds = displayBattleRevengeCurrencyIds;
      this.AssetId = assetId;
      this.TemplateIds = templateIds;
      this.TotemAssetId = totemAssetId;
      this.TotemTemplateIds = totemTemplateIds;
      this.RevengeBannerAssetId = revengeBannerAssetId;
      this.RevengeBannerTemplateIds = revengeBannerTemplateIds;
      this.LeaderboardId = leaderboardId;
      this.SoloCurrencyId = soloCurrencyId;
      this.GuildCurrencyId = guildCurrencyId;
      this.AttackCurrencyId = attackCurrencyId;
      this.SkipCurrencyId = skipCurrencyId;
      this.RevengeCurrencyId = revengeCurrencyId;
      this.AttackCurrencyCardOfferId = attackCurrencyCardOfferId;
      this.SkipCurrencyCardOfferId = skipCurrencyCardOfferId;
      this.RevengeCurrencyCardOfferId = revengeCurrencyCardOfferId;
      this.BetweenBattleSeconds = betweenBattleSeconds;
      this.DuringBattleSeconds = duringBattleSeconds;
      this.DemotionLossCount = demotionLossCount;
      this.AllowedContinues = allowedContinues;
      this.ShowMidBattleWinModal = showMidBattleWinModal;
      this.AttackCurrencyCost = attackCurrencyCost;
      this.BoostedCurrencyCost = boostedCurrencyCost;
      this.BoostedPowerMultiplier = boostedPowerMultiplier;
      this.MusicAssetId = musicAssetId;
      this.AffinityPercentageInitial = affinityPercentageInitial;
      this.AffinityPercentageGeneral = affinityPercentageGeneral;
      this.DefenderIconLeft = defenderIconLeft;
      this.DefenderIconRight = defenderIconRight;
      this.AttackerIconLeft = attackerIconLeft;
      this.AttackerIconRight = attackerIconRight;
    }

    /// <summary>
    /// Backing fields for the four optional properties. They exist so that each property setter can
    /// raise its __isset flag. That flag, together with a non-null check, decides whether Write and
    /// ToString include the field.
    /// </summary>
    private List<TemplatePrefetch> _templatePrefetch;
    private List<TemplatePrefetch> _totemTemplatePrefetch;
    private List<TemplatePrefetch> _revengeBannerTemplatePrefetch;
    private List<string> _pvpGroupIds;

    /// <summary>
    /// The asset resolved from AssetId by Setup. It stays null until Setup has run.
    /// </summary>
    public Asset Asset { get; private set; }
    /// <summary>
    /// Stays null when RevengeBannerAssetId is null or empty, because Setup skips the lookup in
    /// that case.
    /// </summary>
    public Asset RevengeBannerAsset { get; private set; }
    /// <summary>
    /// Rebuilt as a fresh list on every Setup call, so calling Setup again does not add duplicate
    /// groups. Its order follows PvpGroupIds, and duplicate ids in that list produce duplicate
    /// entries here.
    /// </summary>
    public List<PvpGroup> PvpGroups { get; private set; }
    /// <summary>
    /// Resolved card offers used by the purchase checks. Each one is null before Setup, and also
    /// when its id string is null or empty. PlayerCanPurchaseEnergyCurrency treats a null offer as
    /// "cannot purchase".
    /// </summary>
    public CardOffer DerivedAttackCurrencyCardOffer { get; private set; }
    public CardOffer DerivedRevengeCurrencyCardOffer { get; private set; }
    public CardOffer DerivedSkipCurrencyCardOffer { get; private set; }

    /// <summary>
    /// Links this activity to other configuration by looking up ids in the Data tables. It must run
    /// after the fields have been read, because it reads AssetId, the revenge banner id,
    /// PvpGroupIds and the three card offer ids. Until it runs, the purchase checks see null offers
    /// and return false. Every lookup uses the indexers of Data's tables, so Data must already hold
    /// every referenced entry.
    /// </summary>
    public void Setup(Data data)
    {
      // AssetId is required by Read, so this lookup is unconditional, unlike the revenge banner
      // lookup that follows.
      this.Asset = data.Assets[AssetId];
      // The revenge banner is optional in practice. Read requires the field to be present, but it
      // may be empty, and an empty or null id leaves RevengeBannerAsset as it was.
      if(string.IsNullOrEmpty(RevengeBannerAssetId) == false)
        RevengeBannerAsset = data.Assets[RevengeBannerAssetId];
      // A new list is created before the loop so that repeated Setup calls replace the groups
      // rather than append to them. The loop requires PvpGroupIds to be non-null; an empty list
      // yields an empty PvpGroups.
      PvpGroups = new List<PvpGroup>();
      foreach (var _pvpGroupId in PvpGroupIds)
      {
        PvpGroups.Add(data.PvpGroups[_pvpGroupId]);
      }
      // Each card offer id is optional: an empty or null id yields a null offer instead of a table
      // lookup. For example, an empty SkipCurrencyCardOfferId makes PlayerCanPurchaseSkipCurrency
      // return false.
      DerivedAttackCurrencyCardOffer = string.IsNullOrEmpty(AttackCurrencyCardOfferId) ? null : data.CardOffers[AttackCurrencyCardOfferId];
      DerivedRevengeCurrencyCardOffer = string.IsNullOrEmpty(RevengeCurrencyCardOfferId) ? null : data.CardOffers[RevengeCurrencyCardOfferId];
      DerivedSkipCurrencyCardOffer = string.IsNullOrEmpty(SkipCurrencyCardOfferId) ? null : data.CardOffers[SkipCurrencyCardOfferId];
    }

    /// <summary>
    /// The shared affordability check for attack and revenge. It looks up the player's currency by
    /// id, picks BoostedCurrencyCost or AttackCurrencyCost depending on isBoosted, and compares the
    /// estimated current amount against that cost. The estimate is obtained by passing the
    /// currency's own Max. Example: AttackCurrencyCost 1, BoostedCurrencyCost 3 and an estimate of
    /// 2 give true unboosted and false boosted.
    /// </summary>
    bool PlayerHasEnergyCurrency(DORTATIA.Profile.Player player, bool isBoosted, string currencyId)
    {
      var currency = player.Currencies[currencyId];
      var cost = isBoosted ? BoostedCurrencyCost : AttackCurrencyCost;
      // The comparison is inclusive, so an amount exactly equal to the cost passes; for example, 3
      // against a cost of 3 gives true.
      return currency.GetEstimatedAmountNow(currency.Max) >= cost;
    }

    /// <summary>
    /// The shared "can buy more" check. A null offer returns false, which covers both "Setup not
    /// yet run" and "no offer id configured". The offer's FirstValidStepUpCardOffer must exist and
    /// its AvailableInventory must not equal zero. Only then does the player's currency, looked up
    /// by the offer's CurrencyId rather than by this activity's currency ids, decide through
    /// IsPurchaseable.
    /// </summary>
    bool PlayerCanPurchaseEnergyCurrency(DORTATIA.Profile.Player player, CardOffer offer)
    {
      if (offer == null) return false;
      var nextOffer = offer.FirstValidStepUpCardOffer;
      // Both conditions short-circuit before any currency lookup. A missing step-up offer, or an
      // inventory of exactly zero, means no purchase is possible regardless of the player's state.
      if (nextOffer == null || nextOffer.AvailableInventory == 0) return false;

      // The currency comes from offer.CurrencyId, so the player's currencies must contain that id
      // whenever an offer with a valid step-up exists.
      var currency = player.Currencies[offer.CurrencyId];
      return currency.IsPurchaseable();
    }

    /// <summary>
    /// Uses AttackCurrencyId with the shared cost rule, so boosted attacks are priced at
    /// BoostedCurrencyCost.
    /// </summary>
    public bool PlayerHasAttackCurrency(DORTATIA.Profile.Player player, bool isBoosted)
    {
      return this.PlayerHasEnergyCurrency(player, isBoosted, AttackCurrencyId);
    }

    /// <summary>
    /// Revenge uses its own currency id but the same cost fields as attack. For example, with
    /// AttackCurrencyCost 2, a revenge needs 2 of the revenge currency.
    /// </summary>
    public bool PlayerHasRevengeCurrency(DORTATIA.Profile.Player player, bool isBoosted)
    {
      return this.PlayerHasEnergyCurrency(player, isBoosted, RevengeCurrencyId);
    }

    /// <summary>
    /// Unlike attack and revenge, skipping ignores both cost fields and the boost flag. The player
    /// only needs an estimated amount of at least 1.
    /// </summary>
    public bool PlayerHasSkipCurrency(DORTATIA.Profile.Player player)
    {
      var currency = player.Currencies[SkipCurrencyId];
      return currency.GetEstimatedAmountNow(currency.Max) >= 1; //playtest request, everyone just needs one :)
    }

    /// <summary>
    /// Relies on DerivedAttackCurrencyCardOffer, so before Setup, or with an empty offer id, the
    /// result is false.
    /// </summary>
    public bool PlayerCanPurchaseAttackCurrency(DORTATIA.Profile.Player player)
    {
      return this.PlayerCanPurchaseEnergyCurrency(player, DerivedAttackCurrencyCardOffer);
    }
    /// <summary>
    /// Same rule as the attack check, applied to the revenge card offer resolved by Setup.
    /// </summary>
    public bool PlayerCanPurchaseRevengeCurrency(DORTATIA.Profile.Player player)
    {
      return this.PlayerCanPurchaseEnergyCurrency(player, DerivedRevengeCurrencyCardOffer);
    }

    /// <summary>
    /// Same rule as the attack check, applied to the skip card offer resolved by Setup.
    /// </summary>
    public bool PlayerCanPurchaseSkipCurrency(DORTATIA.Profile.Player player)
    {
      return this.PlayerCanPurchaseEnergyCurrency(player, DerivedSkipCurrencyCardOffer);
    }

    /// <summary>
    /// Both getters return the stored lists themselves, not copies. The result is null on an
    /// instance that has not been filled.
    /// </summary>
    public IEnumerable<string> GetAttackerSituationIds() { return AttackerSituationIds; }
    public IEnumerable<string> GetDefenderSituationIds() { return DefenderSituationIds; }

    /// <summary>
    /// <para>Server-side identifier for this Pvp Activty.</para>
    /// </summary>
    [DataMember(Index = 1)]
    public string PvpActivityId { get; set; }

    /// <summary>
    /// <para>Display order in UI list.</para>
    /// </summary>
    [DataMember(Index = 10)]
    public int DisplayOrder { get; set; }

    /// <summary>
    /// <para>Display info for this Pvp Activty.</para>
    /// </summary>
    [DataMember(Index = 11)]
    public LocalizedString Display { get; set; }

    /// <summary>
    /// <para>List of related events.</para>
    /// </summary>
    [DataMember(Index = 12)]
    public List<string> EventIds { get; set; }

    /// <summary>
    /// <para>Which phases are available for all of this activity's events.</para>
    /// </summary>
    [DataMember(Index = 13)]
    public EventPhases EventPhases { get; set; }

    /// <summary>
    /// <para>List of related situations when the player is the attacker.</para>
    /// </summary>
    [DataMember(Index = 14)]
    public List<string> AttackerSituationIds { get; set; }

    /// <summary>
    /// <para>List of related situations when the player is the defender.</para>
    /// </summary>
    [DataMember(Index = 15)]
    public List<string> DefenderSituationIds { get; set; }

    /// <summary>
    /// Each property's DataMember Index equals the Thrift field id that Read switches on and Write
    /// emits. A renumbered index must be changed in all three places together.
    /// </summary>
    [DataMember(Index = 16)]
    public int ShowRank { get; set; }

    /// <summary>
    /// A required int field, id 17. Read throws if it is absent.
    /// </summary>
    [DataMember(Index = 17)]
    public int UnlockRank { get; set; }

    /// <summary>
    /// A required int field, id 18. Read throws if it is absent.
    /// </summary>
    [DataMember(Index = 18)]
    public int HideRank { get; set; }

    /// <summary>
    /// A required list, id 19. Write reads its Count directly, so it must be non-null before
    /// writing.
    /// </summary>
    [DataMember(Index = 19)]
    public List<string> DisplayCurrencyIds { get; set; }

    /// <summary>
    /// Ids 120 and 121 are higher than every other field. Write emits fields in ascending id order,
    /// so these two come last, after the optional PvpGroupIds (id 90).
    /// </summary>
    [DataMember(Index = 120)]
    public List<string> DisplayBattleTowerCurrencyIds { get; set; }

    /// <summary>
    /// Required like id 120. Read throws TProtocolException when it is absent.
    /// </summary>
    [DataMember(Index = 121)]
    public List<string> DisplayBattleRevengeCurrencyIds { get; set; }

    /// <summary>
    /// Required by Read and looked up unconditionally by Setup, so the id must exist in Data's
    /// asset table.
    /// </summary>
    [DataMember(Index = 20)]
    public string AssetId { get; set; } // Asset

    /// <summary>
    /// A required list, id 21. It is only carried here; Setup does not resolve it.
    /// </summary>
    [DataMember(Index = 21)]
    public List<string> TemplateIds { get; set; } // UnitTemplate

    /// <summary>
    /// An optional field, id 22. It is not among the required checks in Read, and Write includes it
    /// only if it is non-null and flagged.
    /// </summary>
    [DataMember(Index = 22)]
    public List<TemplatePrefetch> TemplatePrefetch
    {
      get
      {
        return _templatePrefetch;
      }
      set
      {
        // The flag is raised even when the value is null. Write and ToString also test for null,
        // so assigning null still leaves the field out of the output.
        __isset.templatePrefetch = true;
        this._templatePrefetch = value;
      }
    }


    /// <summary>
    /// <para>Totem reference.</para>
    /// </summary>
    [DataMember(Index = 30)]
    public string TotemAssetId { get; set; } // Asset

    /// <summary>
    /// <para>Totem reference.</para>
    /// </summary>
    [DataMember(Index = 31)]
    public List<string> TotemTemplateIds { get; set; } // Unit Template

    /// <summary>
    /// An optional field, id 32, handled the same way as TemplatePrefetch.
    /// </summary>
    [DataMember(Index = 32)]
    public List<TemplatePrefetch> TotemTemplatePrefetch
    {
      get
      {
        return _totemTemplatePrefetch;
      }
      set
      {
        // Raises the optional flag before storing. Read assigns through this setter, so a decoded
        // list is flagged automatically.
        __isset.totemTemplatePrefetch = true;
        this._totemTemplatePrefetch = value;
      }
    }


    /// <summary>
    /// Must be present on the wire but may be an empty string. Setup treats empty or null as "no
    /// revenge banner".
    /// </summary>
    [DataMember(Index = 33)]
    public string RevengeBannerAssetId { get; set; } // Asset

    /// <summary>
    /// A required list, id 34. Write dereferences it unconditionally.
    /// </summary>
    [DataMember(Index = 34)]
    public List<string> RevengeBannerTemplateIds { get; set; } // UnitTemplate

    /// <summary>
    /// An optional field, id 35, with the same flag-and-null rule as the other prefetch lists.
    /// </summary>
    [DataMember(Index = 35)]
    public List<TemplatePrefetch> RevengeBannerTemplatePrefetch
    {
      get
      {
        return _revengeBannerTemplatePrefetch;
      }
      set
      {
        // Raises the optional flag before storing, as the other optional setters do.
        __isset.revengeBannerTemplatePrefetch = true;
        this._revengeBannerTemplatePrefetch = value;
      }
    }


    /// <summary>
    /// A required string, id 40. Nothing in this class resolves it.
    /// </summary>
    [DataMember(Index = 40)]
    public string LeaderboardId { get; set; } // Leaderboard

    /// <summary>
    /// A required string, id 41. It is carried but not used by the checks here.
    /// </summary>
    [DataMember(Index = 41)]
    public string SoloCurrencyId { get; set; } // Currency

    /// <summary>
    /// A required string, id 42. It is carried but not used by the checks here.
    /// </summary>
    [DataMember(Index = 42)]
    public string GuildCurrencyId { get; set; } // Currency

    /// <summary>
    /// The key into player.Currencies for PlayerHasAttackCurrency, so every player profile checked
    /// must contain it.
    /// </summary>
    [DataMember(Index = 43)]
    public string AttackCurrencyId { get; set; } // Currency

    /// <summary>
    /// The key into player.Currencies for PlayerHasSkipCurrency, which needs only one unit.
    /// </summary>
    [DataMember(Index = 44)]
    public string SkipCurrencyId { get; set; } // Currency

    /// <summary>
    /// The key into player.Currencies for PlayerHasRevengeCurrency.
    /// </summary>
    [DataMember(Index = 45)]
    public string RevengeCurrencyId { get; set; } // Currency

    /// <summary>
    /// Required on the wire, but an empty value means no offer: Setup then leaves
    /// DerivedAttackCurrencyCardOffer null.
    /// </summary>
    [DataMember(Index = 46)]
    public string AttackCurrencyCardOfferId { get; set; } // CardOffer

    /// <summary>
    /// An empty value leaves DerivedSkipCurrencyCardOffer null, so PlayerCanPurchaseSkipCurrency
    /// returns false.
    /// </summary>
    [DataMember(Index = 47)]
    public string SkipCurrencyCardOfferId { get; set; } // CardOffer

    /// <summary>
    /// An empty value leaves DerivedRevengeCurrencyCardOffer null, so
    /// PlayerCanPurchaseRevengeCurrency returns false.
    /// </summary>
    [DataMember(Index = 48)]
    public string RevengeCurrencyCardOfferId { get; set; } // CardOffer

    /// <summary>
    /// Carried as a 64-bit integer (Thrift I64). Read skips the field if it arrives with any other
    /// type, and then throws because it counts as missing.
    /// </summary>
    [DataMember(Index = 50)]
    public long BetweenBattleSeconds { get; set; }

    /// <summary>
    /// Also I64, with the same skip-then-throw behaviour on a type mismatch.
    /// </summary>
    [DataMember(Index = 51)]
    public long DuringBattleSeconds { get; set; }

    /// <summary>
    /// <para>How many of your dragons need to die in order for you to be demoted.</para>
    /// </summary>
    [DataMember(Index = 60)]
    public int DemotionLossCount { get; set; }

    /// <summary>
    /// <para>How many times a player can continue in a battle.</para>
    /// </summary>
    [DataMember(Index = 61)]
    public int AllowedContinues { get; set; }

    /// <summary>
    /// Sent as a Thrift Bool, id 62.
    /// </summary>
    [DataMember(Index = 62)]
    public bool ShowMidBattleWinModal { get; set; }

    /// <summary>
    /// The cost for an unboosted attack or revenge in PlayerHasEnergyCurrency, compared with &gt;=.
    /// </summary>
    [DataMember(Index = 70)]
    public int AttackCurrencyCost { get; set; }

    /// <summary>
    /// The cost used instead of AttackCurrencyCost when isBoosted is true, for both attack and
    /// revenge.
    /// </summary>
    [DataMember(Index = 71)]
    public int BoostedCurrencyCost { get; set; }

    /// <summary>
    /// A required double, id 72. This class only carries it and does not apply it.
    /// </summary>
    [DataMember(Index = 72)]
    public double BoostedPowerMultiplier { get; set; }

    /// <summary>
    /// A required string, id 80. It is carried but not resolved by Setup.
    /// </summary>
    [DataMember(Index = 80)]
    public string MusicAssetId { get; set; }

    /// <summary>
    /// Lists of doubles, ids 81 and 82. Each is written with the element type Double and its
    /// current Count.
    /// </summary>
    [DataMember(Index = 81)]
    public List<double> AffinityPercentageInitial { get; set; }

    /// <summary>
    /// A required list, id 82. Write dereferences it unconditionally.
    /// </summary>
    [DataMember(Index = 82)]
    public List<double> AffinityPercentageGeneral { get; set; }

    /// <summary>
    /// The four icon strings, ids 86 to 89, are all required by Read.
    /// </summary>
    [DataMember(Index = 86)]
    public string DefenderIconLeft { get; set; }

    /// <summary>
    /// A required string, id 87.
    /// </summary>
    [DataMember(Index = 87)]
    public string DefenderIconRight { get; set; }

    /// <summary>
    /// A required string, id 88.
    /// </summary>
    [DataMember(Index = 88)]
    public string AttackerIconLeft { get; set; }

    /// <summary>
    /// A required string, id 89.
    /// </summary>
    [DataMember(Index = 89)]
    public string AttackerIconRight { get; set; }

    /// <summary>
    /// <para>List of pvpGroups where the pvpActivity is to be used.</para>
    /// </summary>
    [DataMember(Index = 90)]
    public List<string> PvpGroupIds {
      // Returns null until the setter or Read assigns it. Setup loops over this value, so it must
      // be set before Setup runs.
      get { return _pvpGroupIds; }
      set {
        // Raising the flag here is what lets Write emit field 90. The full constructor never calls
        // this setter, so it stays false on instances built that way until it is assigned.
        __isset.pvpGroupIds = true;
        this._pvpGroupIds = value;
      }
    }



    /// <summary>
    /// Tracks only the four optional fields; required fields are tracked by local flags inside
    /// Read. Because Isset is a struct held in a public field, callers can clear a flag directly to
    /// suppress a field in Write.
    /// </summary>
    public Isset __isset;
    /// <summary>
    /// A value type, so a new PvpActivity starts with all four flags false, without any
    /// initialisation code.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool templatePrefetch;
      public bool totemTemplatePrefetch;
      public bool revengeBannerTemplatePrefetch;
      public bool pvpGroupIds;
    }

    /// <summary>
    /// Decodes one struct from the protocol. Fields may arrive in any order, and each known id with
    /// the expected wire type is stored. A wrong type or an unknown id is skipped without error.
    /// After the struct end, every required field must have been seen, or a TProtocolException with
    /// INVALID_DATA is thrown. Properties already assigned before the throw stay set on this
    /// instance.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // One local flag per required field, set when that field is decoded with the right type. The
      // optional fields are absent from this set, so their absence never causes a throw.
      bool isset_pvpActivityId = false;
      bool isset_displayOrder = false;
      bool isset_display = false;
      bool isset_eventIds = false;
      bool isset_eventPhases = false;
      bool isset_attackerSituationIds = false;
      bool isset_defenderSituationIds = false;
      bool isset_showRank = false;
      bool isset_unlockRank = false;
      bool isset_hideRank = false;
      bool isset_displayCurrencyIds = false;
      bool isset_displayBattleTowerCurrencyIds = false;
      bool isset_displayBattleRevengeCurrencyIds = false;
      bool isset_assetId = false;
      bool isset_templateIds = false;
      bool isset_totemAssetId = false;
      bool isset_totemTemplateIds = false;
      bool isset_revengeBannerAssetId = false;
      bool isset_revengeBannerTemplateIds = false;
      bool isset_leaderboardId = false;
      bool isset_soloCurrencyId = false;
      bool isset_guildCurrencyId = false;
      bool isset_attackCurrencyId = false;
      bool isset_skipCurrencyId = false;
      bool isset_revengeCurrencyId = false;
      bool isset_attackCurrencyCardOfferId = false;
      bool isset_skipCurrencyCardOfferId = false;
      bool isset_revengeCurrencyCardOfferId = false;
      bool isset_betweenBattleSeconds = false;
      bool isset_duringBattleSeconds = false;
      bool isset_demotionLossCount = false;
      bool isset_allowedContinues = false;
      bool isset_showMidBattleWinModal = false;
      bool isset_attackCurrencyCost = false;
      bool isset_boostedCurrencyCost = false;
      bool isset_boostedPowerMultiplier = false;
      bool isset_musicAssetId = false;
      bool isset_affinityPercentageInitial = false;
      bool isset_affinityPercentageGeneral = false;
      bool isset_defenderIconLeft = false;
      bool isset_defenderIconRight = false;
      bool isset_attackerIconLeft = false;
      bool isset_attackerIconRight = false;
      // A single TField is reused: each loop pass overwrites it with the header of the next field.
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        // Each pass reads one field header. The Stop type marks the end of the struct's fields,
        // and the loop ends there.
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) {
          break;
        }
        // The switch dispatches on the numeric field id. Names in the stream are not used, which
        // is why renaming a property does not affect reading.
        switch (field.ID)
        {
          case 1:
            // Wrong-typed data is consumed with TProtocolUtil.Skip rather than rejected here. The
            // required flag then stays false, so the final checks throw for this field.
            if (field.Type == TType.String) {
              this.PvpActivityId = iprot.ReadString();
              isset_pvpActivityId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.I32) {
              this.DisplayOrder = iprot.ReadI32();
              isset_displayOrder = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.Struct) {
              // A fresh LocalizedString is built and made to read its own nested struct from the
              // same protocol.
              this.Display = new LocalizedString();
              this.Display.Read(iprot);
              isset_display = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.List) {
              {
                // A new list replaces any earlier value. If the same id appears twice in the
                // stream, the later list wins rather than being merged.
                this.EventIds = new List<string>();
                TList _list161 = iprot.ReadListBegin();
                // The element count comes from the list header, and each element is read as a
                // string in that order.
                for( int _i162 = 0; _i162 < _list161.Count; ++_i162)
                {
                  string _elem163;
                  _elem163 = iprot.ReadString();
                  this.EventIds.Add(_elem163);
                }
                iprot.ReadListEnd();
              }
              isset_eventIds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.I32) {
              // The int is cast straight to the enum. C# permits values with no named member, so
              // such a value is accepted as is.
              this.EventPhases = (DORTATIA.Config.EventPhases)iprot.ReadI32();
              isset_eventPhases = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.List) {
              {
                this.AttackerSituationIds = new List<string>();
                TList _list164 = iprot.ReadListBegin();
                for( int _i165 = 0; _i165 < _list164.Count; ++_i165)
                {
                  string _elem166;
                  _elem166 = iprot.ReadString();
                  this.AttackerSituationIds.Add(_elem166);
                }
                iprot.ReadListEnd();
              }
              isset_attackerSituationIds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.List) {
              {
                this.DefenderSituationIds = new List<string>();
                TList _list167 = iprot.ReadListBegin();
                for( int _i168 = 0; _i168 < _list167.Count; ++_i168)
                {
                  string _elem169;
                  _elem169 = iprot.ReadString();
                  this.DefenderSituationIds.Add(_elem169);
                }
                iprot.ReadListEnd();
              }
              isset_defenderSituationIds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == TType.I32) {
              this.ShowRank = iprot.ReadI32();
              isset_showRank = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == TType.I32) {
              this.UnlockRank = iprot.ReadI32();
              isset_unlockRank = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 18:
            if (field.Type == TType.I32) {
              this.HideRank = iprot.ReadI32();
              isset_hideRank = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 19:
            if (field.Type == TType.List) {
              {
                this.DisplayCurrencyIds = new List<string>();
                TList _list170 = iprot.ReadListBegin();
                for( int _i171 = 0; _i171 < _list170.Count; ++_i171)
                {
                  string _elem172;
                  _elem172 = iprot.ReadString();
                  this.DisplayCurrencyIds.Add(_elem172);
                }
                iprot.ReadListEnd();
              }
              isset_displayCurrencyIds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 120:
            if (field.Type == TType.List) {
              {
                this.DisplayBattleTowerCurrencyIds = new List<string>();
                TList _list173 = iprot.ReadListBegin();
                for( int _i174 = 0; _i174 < _list173.Count; ++_i174)
                {
                  string _elem175;
                  _elem175 = iprot.ReadString();
                  this.DisplayBattleTowerCurrencyIds.Add(_elem175);
                }
                iprot.ReadListEnd();
              }
              isset_displayBattleTowerCurrencyIds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 121:
            if (field.Type == TType.List) {
              {
                this.DisplayBattleRevengeCurrencyIds = new List<string>();
                TList _list176 = iprot.ReadListBegin();
                for( int _i177 = 0; _i177 < _list176.Count; ++_i177)
                {
                  string _elem178;
                  _elem178 = iprot.ReadString();
                  this.DisplayBattleRevengeCurrencyIds.Add(_elem178);
                }
                iprot.ReadListEnd();
              }
              isset_displayBattleRevengeCurrencyIds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.String) {
              this.AssetId = iprot.ReadString();
              isset_assetId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == TType.List) {
              {
                this.TemplateIds = new List<string>();
                TList _list179 = iprot.ReadListBegin();
                for( int _i180 = 0; _i180 < _list179.Count; ++_i180)
                {
                  string _elem181;
                  _elem181 = iprot.ReadString();
                  this.TemplateIds.Add(_elem181);
                }
                iprot.ReadListEnd();
              }
              isset_templateIds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 22:
            if (field.Type == TType.List) {
              {
                // Assigning through the property, not the backing field, raises
                // __isset.templatePrefetch. No required-field local is set, because this field is
                // optional.
                this.TemplatePrefetch = new List<TemplatePrefetch>();
                TList _list182 = iprot.ReadListBegin();
                for( int _i183 = 0; _i183 < _list182.Count; ++_i183)
                {
                  // Each element is a nested struct, so a new TemplatePrefetch reads itself from
                  // the protocol before it is added.
                  TemplatePrefetch _elem184 = new TemplatePrefetch();
                  _elem184.Read(iprot);
                  this.TemplatePrefetch.Add(_elem184);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 30:
            if (field.Type == TType.String) {
              this.TotemAssetId = iprot.ReadString();
              isset_totemAssetId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 31:
            if (field.Type == TType.List) {
              {
                this.TotemTemplateIds = new List<string>();
                TList _list185 = iprot.ReadListBegin();
                for( int _i186 = 0; _i186 < _list185.Count; ++_i186)
                {
                  string _elem187;
                  _elem187 = iprot.ReadString();
                  this.TotemTemplateIds.Add(_elem187);
                }
                iprot.ReadListEnd();
              }
              isset_totemTemplateIds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 32:
            if (field.Type == TType.List) {
              {
                // Assigning through the property raises __isset.totemTemplatePrefetch, exactly as
                // for field 22.
                this.TotemTemplatePrefetch = new List<TemplatePrefetch>();
                TList _list188 = iprot.ReadListBegin();
                for( int _i189 = 0; _i189 < _list188.Count; ++_i189)
                {
                  TemplatePrefetch _elem190 = new TemplatePrefetch();
                  _elem190.Read(iprot);
                  this.TotemTemplatePrefetch.Add(_elem190);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 33:
            if (field.Type == TType.String) {
              this.RevengeBannerAssetId = iprot.ReadString();
              isset_revengeBannerAssetId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 34:
            if (field.Type == TType.List) {
              {
                this.RevengeBannerTemplateIds = new List<string>();
                TList _list191 = iprot.ReadListBegin();
                for( int _i192 = 0; _i192 < _list191.Count; ++_i192)
                {
                  string _elem193;
                  _elem193 = iprot.ReadString();
                  this.RevengeBannerTemplateIds.Add(_elem193);
                }
                iprot.ReadListEnd();
              }
              isset_revengeBannerTemplateIds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 35:
            if (field.Type == TType.List) {
              {
                // Assigning through the property raises __isset.revengeBannerTemplatePrefetch; the
                // field is optional and has no required check.
                this.RevengeBannerTemplatePrefetch = new List<TemplatePrefetch>();
                TList _list194 = iprot.ReadListBegin();
                for( int _i195 = 0; _i195 < _list194.Count; ++_i195)
                {
                  TemplatePrefetch _elem196 = new TemplatePrefetch();
                  _elem196.Read(iprot);
                  this.RevengeBannerTemplatePrefetch.Add(_elem196);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 40:
            if (field.Type == TType.String) {
              this.LeaderboardId = iprot.ReadString();
              isset_leaderboardId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 41:
            if (field.Type == TType.String) {
              this.SoloCurrencyId = iprot.ReadString();
              isset_soloCurrencyId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 42:
            if (field.Type == TType.String) {
              this.GuildCurrencyId = iprot.ReadString();
              isset_guildCurrencyId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 43:
            if (field.Type == TType.String) {
              this.AttackCurrencyId = iprot.ReadString();
              isset_attackCurrencyId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 44:
            if (field.Type == TType.String) {
              this.SkipCurrencyId = iprot.ReadString();
              isset_skipCurrencyId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 45:
            if (field.Type == TType.String) {
              this.RevengeCurrencyId = iprot.ReadString();
              isset_revengeCurrencyId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 46:
            if (field.Type == TType.String) {
              this.AttackCurrencyCardOfferId = iprot.ReadString();
              isset_attackCurrencyCardOfferId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 47:
            if (field.Type == TType.String) {
              this.SkipCurrencyCardOfferId = iprot.ReadString();
              isset_skipCurrencyCardOfferId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 48:
            if (field.Type == TType.String) {
              this.RevengeCurrencyCardOfferId = iprot.ReadString();
              isset_revengeCurrencyCardOfferId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 50:
            if (field.Type == TType.I64) {
              this.BetweenBattleSeconds = iprot.ReadI64();
              isset_betweenBattleSeconds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 51:
            if (field.Type == TType.I64) {
              this.DuringBattleSeconds = iprot.ReadI64();
              isset_duringBattleSeconds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 60:
            if (field.Type == TType.I32) {
              this.DemotionLossCount = iprot.ReadI32();
              isset_demotionLossCount = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 61:
            if (field.Type == TType.I32) {
              this.AllowedContinues = iprot.ReadI32();
              isset_allowedContinues = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 62:
            if (field.Type == TType.Bool) {
              this.ShowMidBattleWinModal = iprot.ReadBool();
              isset_showMidBattleWinModal = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 70:
            if (field.Type == TType.I32) {
              this.AttackCurrencyCost = iprot.ReadI32();
              isset_attackCurrencyCost = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 71:
            if (field.Type == TType.I32) {
              this.BoostedCurrencyCost = iprot.ReadI32();
              isset_boostedCurrencyCost = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 72:
            // This is the only Double scalar field; it is skipped if it arrives with any other
            // type.
            if (field.Type == TType.Double) {
              this.BoostedPowerMultiplier = iprot.ReadDouble();
              isset_boostedPowerMultiplier = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 80:
            if (field.Type == TType.String) {
              this.MusicAssetId = iprot.ReadString();
              isset_musicAssetId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 81:
            if (field.Type == TType.List) {
              {
                // Each element is read with ReadDouble, matching the Double element type that
                // Write declares for this list.
                this.AffinityPercentageInitial = new List<double>();
                TList _list197 = iprot.ReadListBegin();
                for( int _i198 = 0; _i198 < _list197.Count; ++_i198)
                {
                  double _elem199;
                  _elem199 = iprot.ReadDouble();
                  this.AffinityPercentageInitial.Add(_elem199);
                }
                iprot.ReadListEnd();
              }
              isset_affinityPercentageInitial = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 82:
            if (field.Type == TType.List) {
              {
                this.AffinityPercentageGeneral = new List<double>();
                TList _list200 = iprot.ReadListBegin();
                for( int _i201 = 0; _i201 < _list200.Count; ++_i201)
                {
                  double _elem202;
                  _elem202 = iprot.ReadDouble();
                  this.AffinityPercentageGeneral.Add(_elem202);
                }
                iprot.ReadListEnd();
              }
              isset_affinityPercentageGeneral = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 86:
            if (field.Type == TType.String) {
              this.DefenderIconLeft = iprot.ReadString();
              isset_defenderIconLeft = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 87:
            if (field.Type == TType.String) {
              this.DefenderIconRight = iprot.ReadString();
              isset_defenderIconRight = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 88:
            if (field.Type == TType.String) {
              this.AttackerIconLeft = iprot.ReadString();
              isset_attackerIconLeft = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 89:
            if (field.Type == TType.String) {
              this.AttackerIconRight = iprot.ReadString();
              isset_attackerIconRight = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 90:
            if (field.Type == TType.List) {
              {
                // Optional: assigning through the property raises __isset.pvpGroupIds, and its
                // absence is not checked after the loop.
                this.PvpGroupIds = new List<string>();
                TList _list203 = iprot.ReadListBegin();
                for( int _i204 = 0; _i204 < _list203.Count; ++_i204)
                {
                  string _elem205;
                  _elem205 = iprot.ReadString();
                  this.PvpGroupIds.Add(_elem205);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Ids this class does not know are skipped, so a stream that carries extra fields still
          // reads without error.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Each field is closed before the next header is read, matching WriteFieldEnd on the
        // writing side.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // The presence checks run only after the struct end has been read, so the whole struct is
      // consumed from the protocol even when the data is about to be rejected.
      if (!isset_pvpActivityId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_displayOrder)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_display)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_eventIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_eventPhases)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_attackerSituationIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_defenderSituationIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_showRank)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_unlockRank)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_hideRank)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_displayCurrencyIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_displayBattleTowerCurrencyIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_displayBattleRevengeCurrencyIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_assetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_templateIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_totemAssetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_totemTemplateIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_revengeBannerAssetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_revengeBannerTemplateIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_leaderboardId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_soloCurrencyId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_guildCurrencyId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_attackCurrencyId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_skipCurrencyId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_revengeCurrencyId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_attackCurrencyCardOfferId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_skipCurrencyCardOfferId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_revengeCurrencyCardOfferId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_betweenBattleSeconds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_duringBattleSeconds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_demotionLossCount)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_allowedContinues)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_showMidBattleWinModal)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_attackCurrencyCost)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_boostedCurrencyCost)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_boostedPowerMultiplier)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_musicAssetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_affinityPercentageInitial)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_affinityPercentageGeneral)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_defenderIconLeft)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_defenderIconRight)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_attackerIconLeft)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_attackerIconRight)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Encodes the struct with ascending field ids; ids 120 and 121 come after 90. Every required
    /// field is written unconditionally, so Display and every required list must be non-null: their
    /// Write call or Count is used directly. Each optional field is written only when it is
    /// non-null and its __isset flag is true.
    /// </summary>
    public void Write(TProtocol oprot) {
      // The struct name passed to WriteStructBegin is "PvpActivity".
      TStruct struc = new TStruct("PvpActivity");
      oprot.WriteStructBegin(struc);
      // A single TField is reused: its Name, Type and ID are overwritten before each
      // WriteFieldBegin.
      TField field = new TField();
      field.Name = "pvpActivityId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(PvpActivityId);
      oprot.WriteFieldEnd();
      field.Name = "displayOrder";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(DisplayOrder);
      oprot.WriteFieldEnd();
      field.Name = "display";
      field.Type = TType.Struct;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      // The nested LocalizedString writes its own struct inside this field.
      this.Display.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "eventIds";
      field.Type = TType.List;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      {
        // Each list starts with a header holding the element type and Count, followed by each
        // element. A reader uses that count to know how many elements to read.
        oprot.WriteListBegin(new TList(TType.String, EventIds.Count));
        foreach (string _iter206 in EventIds)
        {
          oprot.WriteString(_iter206);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "eventPhases";
      field.Type = TType.I32;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      // The enum goes out as its underlying int, mirroring the cast in Read.
      oprot.WriteI32((int)EventPhases);
      oprot.WriteFieldEnd();
      field.Name = "attackerSituationIds";
      field.Type = TType.List;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, AttackerSituationIds.Count));
        foreach (string _iter207 in AttackerSituationIds)
        {
          oprot.WriteString(_iter207);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "defenderSituationIds";
      field.Type = TType.List;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, DefenderSituationIds.Count));
        foreach (string _iter208 in DefenderSituationIds)
        {
          oprot.WriteString(_iter208);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "showRank";
      field.Type = TType.I32;
      field.ID = 16;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(ShowRank);
      oprot.WriteFieldEnd();
      field.Name = "unlockRank";
      field.Type = TType.I32;
      field.ID = 17;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(UnlockRank);
      oprot.WriteFieldEnd();
      field.Name = "hideRank";
      field.Type = TType.I32;
      field.ID = 18;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(HideRank);
      oprot.WriteFieldEnd();
      field.Name = "displayCurrencyIds";
      field.Type = TType.List;
      field.ID = 19;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, DisplayCurrencyIds.Count));
        foreach (string _iter209 in DisplayCurrencyIds)
        {
          oprot.WriteString(_iter209);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "assetId";
      field.Type = TType.String;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(AssetId);
      oprot.WriteFieldEnd();
      field.Name = "templateIds";
      field.Type = TType.List;
      field.ID = 21;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, TemplateIds.Count));
        foreach (string _iter210 in TemplateIds)
        {
          oprot.WriteString(_iter210);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      // Both conditions are needed. The flag alone could be set by assigning null, and a non-null
      // list assigned to the backing field alone would not be flagged.
      if (TemplatePrefetch != null && __isset.templatePrefetch) {
        field.Name = "templatePrefetch";
        field.Type = TType.List;
        field.ID = 22;
        oprot.WriteFieldBegin(field);
        {
          // Nested structs are written with element type Struct, and each element writes itself.
          oprot.WriteListBegin(new TList(TType.Struct, TemplatePrefetch.Count));
          foreach (TemplatePrefetch _iter211 in TemplatePrefetch)
          {
            _iter211.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      field.Name = "totemAssetId";
      field.Type = TType.String;
      field.ID = 30;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(TotemAssetId);
      oprot.WriteFieldEnd();
      field.Name = "totemTemplateIds";
      field.Type = TType.List;
      field.ID = 31;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, TotemTemplateIds.Count));
        foreach (string _iter212 in TotemTemplateIds)
        {
          oprot.WriteString(_iter212);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      // Written only when TotemTemplatePrefetch is non-null and flagged, like the other optional
      // lists.
      if (TotemTemplatePrefetch != null && __isset.totemTemplatePrefetch) {
        field.Name = "totemTemplatePrefetch";
        field.Type = TType.List;
        field.ID = 32;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, TotemTemplatePrefetch.Count));
          foreach (TemplatePrefetch _iter213 in TotemTemplatePrefetch)
          {
            _iter213.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      field.Name = "revengeBannerAssetId";
      field.Type = TType.String;
      field.ID = 33;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(RevengeBannerAssetId);
      oprot.WriteFieldEnd();
      field.Name = "revengeBannerTemplateIds";
      field.Type = TType.List;
      field.ID = 34;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, RevengeBannerTemplateIds.Count));
        foreach (string _iter214 in RevengeBannerTemplateIds)
        {
          oprot.WriteString(_iter214);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      // Written only when RevengeBannerTemplatePrefetch is non-null and flagged.
      if (RevengeBannerTemplatePrefetch != null && __isset.revengeBannerTemplatePrefetch) {
        field.Name = "revengeBannerTemplatePrefetch";
        field.Type = TType.List;
        field.ID = 35;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, RevengeBannerTemplatePrefetch.Count));
          foreach (TemplatePrefetch _iter215 in RevengeBannerTemplatePrefetch)
          {
            _iter215.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      field.Name = "leaderboardId";
      field.Type = TType.String;
      field.ID = 40;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(LeaderboardId);
      oprot.WriteFieldEnd();
      field.Name = "soloCurrencyId";
      field.Type = TType.String;
      field.ID = 41;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(SoloCurrencyId);
      oprot.WriteFieldEnd();
      field.Name = "guildCurrencyId";
      field.Type = TType.String;
      field.ID = 42;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(GuildCurrencyId);
      oprot.WriteFieldEnd();
      field.Name = "attackCurrencyId";
      field.Type = TType.String;
      field.ID = 43;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(AttackCurrencyId);
      oprot.WriteFieldEnd();
      field.Name = "skipCurrencyId";
      field.Type = TType.String;
      field.ID = 44;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(SkipCurrencyId);
      oprot.WriteFieldEnd();
      field.Name = "revengeCurrencyId";
      field.Type = TType.String;
      field.ID = 45;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(RevengeCurrencyId);
      oprot.WriteFieldEnd();
      field.Name = "attackCurrencyCardOfferId";
      field.Type = TType.String;
      field.ID = 46;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(AttackCurrencyCardOfferId);
      oprot.WriteFieldEnd();
      field.Name = "skipCurrencyCardOfferId";
      field.Type = TType.String;
      field.ID = 47;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(SkipCurrencyCardOfferId);
      oprot.WriteFieldEnd();
      field.Name = "revengeCurrencyCardOfferId";
      field.Type = TType.String;
      field.ID = 48;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(RevengeCurrencyCardOfferId);
      oprot.WriteFieldEnd();
      field.Name = "betweenBattleSeconds";
      field.Type = TType.I64;
      field.ID = 50;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(BetweenBattleSeconds);
      oprot.WriteFieldEnd();
      field.Name = "duringBattleSeconds";
      field.Type = TType.I64;
      field.ID = 51;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(DuringBattleSeconds);
      oprot.WriteFieldEnd();
      field.Name = "demotionLossCount";
      field.Type = TType.I32;
      field.ID = 60;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(DemotionLossCount);
      oprot.WriteFieldEnd();
      field.Name = "allowedContinues";
      field.Type = TType.I32;
      field.ID = 61;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(AllowedContinues);
      oprot.WriteFieldEnd();
      field.Name = "showMidBattleWinModal";
      field.Type = TType.Bool;
      field.ID = 62;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(ShowMidBattleWinModal);
      oprot.WriteFieldEnd();
      field.Name = "attackCurrencyCost";
      field.Type = TType.I32;
      field.ID = 70;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(AttackCurrencyCost);
      oprot.WriteFieldEnd();
      field.Name = "boostedCurrencyCost";
      field.Type = TType.I32;
      field.ID = 71;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(BoostedCurrencyCost);
      oprot.WriteFieldEnd();
      field.Name = "boostedPowerMultiplier";
      field.Type = TType.Double;
      field.ID = 72;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(BoostedPowerMultiplier);
      oprot.WriteFieldEnd();
      field.Name = "musicAssetId";
      field.Type = TType.String;
      field.ID = 80;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(MusicAssetId);
      oprot.WriteFieldEnd();
      field.Name = "affinityPercentageInitial";
      field.Type = TType.List;
      field.ID = 81;
      oprot.WriteFieldBegin(field);
      {
        // Double lists declare element type Double in the header, matching the ReadDouble loop in
        // Read.
        oprot.WriteListBegin(new TList(TType.Double, AffinityPercentageInitial.Count));
        foreach (double _iter216 in AffinityPercentageInitial)
        {
          oprot.WriteDouble(_iter216);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "affinityPercentageGeneral";
      field.Type = TType.List;
      field.ID = 82;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Double, AffinityPercentageGeneral.Count));
        foreach (double _iter217 in AffinityPercentageGeneral)
        {
          oprot.WriteDouble(_iter217);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "defenderIconLeft";
      field.Type = TType.String;
      field.ID = 86;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(DefenderIconLeft);
      oprot.WriteFieldEnd();
      field.Name = "defenderIconRight";
      field.Type = TType.String;
      field.ID = 87;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(DefenderIconRight);
      oprot.WriteFieldEnd();
      field.Name = "attackerIconLeft";
      field.Type = TType.String;
      field.ID = 88;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(AttackerIconLeft);
      oprot.WriteFieldEnd();
      field.Name = "attackerIconRight";
      field.Type = TType.String;
      field.ID = 89;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(AttackerIconRight);
      oprot.WriteFieldEnd();
      // PvpGroupIds is optional: it is left out unless it is both non-null and flagged. An
      // instance made with the full constructor therefore writes no field 90.
      if (PvpGroupIds != null && __isset.pvpGroupIds) {
        field.Name = "pvpGroupIds";
        field.Type = TType.List;
        field.ID = 90;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.String, PvpGroupIds.Count));
          foreach (string _iter218 in PvpGroupIds)
          {
            oprot.WriteString(_iter218);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Fields 120 and 121 are written after 90 to keep ascending id order, although the
      // properties are declared near field 19.
      field.Name = "displayBattleTowerCurrencyIds";
      field.Type = TType.List;
      field.ID = 120;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, DisplayBattleTowerCurrencyIds.Count));
        foreach (string _iter219 in DisplayBattleTowerCurrencyIds)
        {
          oprot.WriteString(_iter219);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "displayBattleRevengeCurrencyIds";
      field.Type = TType.List;
      field.ID = 121;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, DisplayBattleRevengeCurrencyIds.Count));
        foreach (string _iter220 in DisplayBattleRevengeCurrencyIds)
        {
          oprot.WriteString(_iter220);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      // The Stop marker ends the field sequence; Read's loop breaks on it.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Builds a readable dump of every field. Optional fields appear only when non-null and
    /// flagged, the same rule Write uses. Lists are passed to Append(object), which writes the
    /// list's ToString, the type name, rather than its elements. A null string or list appends
    /// nothing after its label.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PvpActivity(");
      __sb.Append(", PvpActivityId: ");
      __sb.Append(PvpActivityId);
      __sb.Append(", DisplayOrder: ");
      __sb.Append(DisplayOrder);
      __sb.Append(", Display: ");
      // Display is the only property given an explicit "<null>" marker when it is null.
      __sb.Append(Display== null ? "<null>" : Display.ToString());
      __sb.Append(", EventIds: ");
      __sb.Append(EventIds);
      __sb.Append(", EventPhases: ");
      __sb.Append(EventPhases);
      __sb.Append(", AttackerSituationIds: ");
      __sb.Append(AttackerSituationIds);
      __sb.Append(", DefenderSituationIds: ");
      __sb.Append(DefenderSituationIds);
      __sb.Append(", ShowRank: ");
      __sb.Append(ShowRank);
      __sb.Append(", UnlockRank: ");
      __sb.Append(UnlockRank);
      __sb.Append(", HideRank: ");
      __sb.Append(HideRank);
      __sb.Append(", DisplayCurrencyIds: ");
      __sb.Append(DisplayCurrencyIds);
      __sb.Append(", DisplayBattleTowerCurrencyIds: ");
      __sb.Append(DisplayBattleTowerCurrencyIds);
      __sb.Append(", DisplayBattleRevengeCurrencyIds: ");
      __sb.Append(DisplayBattleRevengeCurrencyIds);
      __sb.Append(", AssetId: ");
      __sb.Append(AssetId);
      __sb.Append(", TemplateIds: ");
      __sb.Append(TemplateIds);
      // The optional prefetch lists and PvpGroupIds follow the same null-and-flag test as Write,
      // so the dump matches what would be serialized.
      if (TemplatePrefetch != null && __isset.templatePrefetch) {
        __sb.Append(", TemplatePrefetch: ");
        __sb.Append(TemplatePrefetch);
      }
      __sb.Append(", TotemAssetId: ");
      __sb.Append(TotemAssetId);
      __sb.Append(", TotemTemplateIds: ");
      __sb.Append(TotemTemplateIds);
      if (TotemTemplatePrefetch != null && __isset.totemTemplatePrefetch) {
        __sb.Append(", TotemTemplatePrefetch: ");
        __sb.Append(TotemTemplatePrefetch);
      }
      __sb.Append(", RevengeBannerAssetId: ");
      __sb.Append(RevengeBannerAssetId);
      __sb.Append(", RevengeBannerTemplateIds: ");
      __sb.Append(RevengeBannerTemplateIds);
      if (RevengeBannerTemplatePrefetch != null && __isset.revengeBannerTemplatePrefetch) {
        __sb.Append(", RevengeBannerTemplatePrefetch: ");
        __sb.Append(RevengeBannerTemplatePrefetch);
      }
      __sb.Append(", LeaderboardId: ");
      __sb.Append(LeaderboardId);
      __sb.Append(", SoloCurrencyId: ");
      __sb.Append(SoloCurrencyId);
      __sb.Append(", GuildCurrencyId: ");
      __sb.Append(GuildCurrencyId);
      __sb.Append(", AttackCurrencyId: ");
      __sb.Append(AttackCurrencyId);
      __sb.Append(", SkipCurrencyId: ");
      __sb.Append(SkipCurrencyId);
      __sb.Append(", RevengeCurrencyId: ");
      __sb.Append(RevengeCurrencyId);
      __sb.Append(", AttackCurrencyCardOfferId: ");
      __sb.Append(AttackCurrencyCardOfferId);
      __sb.Append(", SkipCurrencyCardOfferId: ");
      __sb.Append(SkipCurrencyCardOfferId);
      __sb.Append(", RevengeCurrencyCardOfferId: ");
      __sb.Append(RevengeCurrencyCardOfferId);
      __sb.Append(", BetweenBattleSeconds: ");
      __sb.Append(BetweenBattleSeconds);
      __sb.Append(", DuringBattleSeconds: ");
      __sb.Append(DuringBattleSeconds);
      __sb.Append(", DemotionLossCount: ");
      __sb.Append(DemotionLossCount);
      __sb.Append(", AllowedContinues: ");
      __sb.Append(AllowedContinues);
      __sb.Append(", ShowMidBattleWinModal: ");
      __sb.Append(ShowMidBattleWinModal);
      __sb.Append(", AttackCurrencyCost: ");
      __sb.Append(AttackCurrencyCost);
      __sb.Append(", BoostedCurrencyCost: ");
      __sb.Append(BoostedCurrencyCost);
      __sb.Append(", BoostedPowerMultiplier: ");
      __sb.Append(BoostedPowerMultiplier);
      __sb.Append(", MusicAssetId: ");
      __sb.Append(MusicAssetId);
      __sb.Append(", AffinityPercentageInitial: ");
      __sb.Append(AffinityPercentageInitial);
      __sb.Append(", AffinityPercentageGeneral: ");
      __sb.Append(AffinityPercentageGeneral);
      __sb.Append(", DefenderIconLeft: ");
      __sb.Append(DefenderIconLeft);
      __sb.Append(", DefenderIconRight: ");
      __sb.Append(DefenderIconRight);
      __sb.Append(", AttackerIconLeft: ");
      __sb.Append(AttackerIconLeft);
      __sb.Append(", AttackerIconRight: ");
      __sb.Append(AttackerIconRight);
      if (PvpGroupIds != null && __isset.pvpGroupIds) {
        __sb.Append(", PvpGroupIds: ");
        __sb.Append(PvpGroupIds);
      }
      // The closing parenthesis ends the text, which opens with "PvpActivity(" and lists each
      // field as a ", Name: value" pair.
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
