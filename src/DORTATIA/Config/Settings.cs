/*
 * Holds game settings and moves them to and from an Apache Thrift protocol; each property's
 * DataMember Index matches the field ID that Read and Write use. Read takes fields in any order,
 * tracks the required ones in locals and rejects the input afterwards if one is missing. Write
 * emits every required field in ascending ID order, and each optional one only when its flag
 * allows. The optional setters raise flags in the shared __isset value, which Write and ToString
 * consult, so presence survives a Read followed by a Write. The full constructor chains to the
 * parameterless one, which supplies a few display defaults.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
  /// <summary>
  /// Game settings that have a server impact and we want to prevent cheating
  /// </summary>
  [Serializable]
  public class Settings : TAbstractBase, TBase {
    /// <summary>
    /// Only the optional fields have explicit backing fields, because their setters must also
    /// raise a flag in __isset.
    /// </summary>
    private int _socialAsleepMinutes;
    /// <summary>
    /// Holds the value behind DefaultGachaBoxRevealFXAssetId. Assigning this field directly,
    /// instead of through the property, leaves __isset.defaultGachaBoxRevealFXAssetId unchanged.
    /// Write and ToString would then go on treating the value as present or absent according to the
    /// old flag.
    /// </summary>
    private string _defaultGachaBoxRevealFXAssetId;
    /// <summary>
    /// Same rule as the field above, for DefaultGachaBoxSkyAssetId and its flag: assign through the
    /// property so that Write sees the change.
    /// </summary>
    private string _defaultGachaBoxSkyAssetId;

    /// <summary>
    /// Leaves every property at its type default (null strings and lists, zero numbers, false),
    /// apart from the four hit-text and damage-format strings and the tap-and-hold flag set below.
    /// No optional setter runs here, so all three __isset flags start false and a freshly built
    /// object writes no optional field. Write reads the Count of QuestMapPathDots and
    /// ProfileCampaignStarsWorldIds, so an object made only by this constructor needs both lists
    /// assigned before it is written.
    /// </summary>
    public Settings() {
      // The text in braces is stored and sent exactly as given; nothing in this class substitutes
      // anything into it.
      this.HitParticleAffinityDisadvantage = "Armored vs {heroaffinity}";
      this.HitParticleChipDamage = "Blocked";
      this.HitParticleSkillMistarget = "Defended";
      // Default for field 203. Read overwrites it when the stream carries field 203 as a string.
      // If 203 is absent, Read throws after the struct, so on a successfully read object this
      // default has always been replaced.
      this.BattleDamageFormat = "+";
      // Equal to the bool default, set alongside the other field defaults; the full constructor
      // overwrites it from its argument.
      this.SkillinfoUseTapAndHold = false;
    }

    /// <summary>
    /// Runs the parameterless constructor first through this(), so the defaults for fields 200 to
    /// 203 and 220 are set and then replaced by the arguments below. There is one argument for each
    /// required field and none for fields 131, 300 and 301. Those stay unset with their __isset
    /// flags false, so Write omits them until a caller assigns them through their properties.
    /// </summary>
    public Settings(string goldCurrencyId, string staminaCurrencyId, string hardCurrencyId, string xpStatId, string honorPointsCurrencyId, string availableRenamesCurrencyId, int friendHonorPoints, int strangerHonorPoints, int guildHonorPoints, int honorPointsPerFriendSlot, int chipDamage, string gameBackgroundMusicId, string battleLoseMusicId, string battleWinMusicId, int playerDisplayMaxLength, string playerDisplayAllowedCharacters, int playerBioMaxLength, double heroFusionCostMultiplier, string awakeningInfoPopupId, double relicFusionCostMultiplier, int maxRelics, string campaignWorldId, double pollIntervalSeconds, double gachaShowcaseRefreshIntervalSeconds, double gachaShowcaseLevelToggleSeconds, double gachaExpirationTextFadeIntervalSeconds, double gachaExpirationTextFadeDurationSeconds, double mainMenuCarouselAutoScrollSeconds, int maxGiftMessages, int maxFriendInvites, bool investedContinueVideoAdEnabled, int investedContinueCurrencyAmount, string investedContinueCurrencyId, string iOSRatingsURL, string androidRatingsURL, double toastDuration, double inAppToastDuration, double questMapPScalerX, double questMapPScalerY, double questMapQScalerX, double questMapQScalerY, List<double> questMapPathDots, int socialRestingMinutes, int socialInactiveMinutes, int socialMaxInactiveMinutes, string socialMaxInactiveDisplay, int guildMemberRestingMinutes, int playerHeroMaxInitial, int staminaNotificationThreshold, string supportSocialLinkId, string networkErrorSocialLinkId, string facebookSocialLinkId, string twitterSocialLinkId, string termsOfServiceUrl, string privacyPolicyUrl, string softwareLicensingUrl, int staminaRechargeValueSeconds, int staminaRechargeTimerSeconds, string helperPositionBone, string gachaPositionBone, double gachaPositionMin, double gachaPositionMax, string hitParticleAffinityDisadvantage, string hitParticleChipDamage, string hitParticleSkillMistarget, string battleDamageFormat, int maxAnimateRaidBossAttacks, bool skillinfoUseTapAndHold, int leaderboardGracePeriodSeconds, int leaderboardPageSize, int leaderboardOverlap, string guildLeaderboardInfoPopupId, bool isGachaRestockable, List<string> ProfileCampaignStarsWorldIds, double guildWarZoomTime, double guildWarZoomAmount, string defenderSituationId, string gearTargetAllIconAssetId, int warnBelowTurn) : this() {
      // Each assignment goes to an auto-property with no side effects, so the order of these lines
      // does not matter. Only the optional properties, none of which are assigned here, touch
      // __isset.
      this.GoldCurrencyId = goldCurrencyId;
      this.StaminaCurrencyId = staminaCurrencyId;
      this.HardCurrencyId = hardCurrencyId;
      this.XpStatId = xpStatId;
      this.HonorPointsCurrencyId = honorPointsCurrencyId;
      this.AvailableRenamesCurrencyId = availableRenamesCurrencyId;
      this.FriendHonorPoints = friendHonorPoints;
      this.StrangerHonorPoints = strangerHonorPoints;
      this.GuildHonorPoints = guildHonorPoints;
      this.HonorPointsPerFriendSlot = honorPointsPerFriendSlot;
      this.ChipDamage = chipDamage;
      this.GameBackgroundMusicId = gameBackgroundMusicId;
      this.BattleLoseMusicId = battleLoseMusicId;
      this.BattleWinMusicId = battleWinMusicId;
      this.PlayerDisplayMaxLength = playerDisplayMaxLength;
      this.PlayerDisplayAllowedCharacters = playerDisplayAllowedCharacters;
      this.PlayerBioMaxLength = playerBioMaxLength;
      this.HeroFusionCostMultiplier = heroFusionCostMultiplier;
      this.AwakeningInfoPopupId = awakeningInfoPopupId;
      this.RelicFusionCostMultiplier = relicFusionCostMultiplier;
      this.MaxRelics = maxRelics;
      this.CampaignWorldId = campaignWorldId;
      this.PollIntervalSeconds = pollIntervalSeconds;
      this.GachaShowcaseRefreshIntervalSeconds = gachaShowcaseRefreshIntervalSeconds;
      this.GachaShowcaseLevelToggleSeconds = gachaShowcaseLevelToggleSeconds;
      this.GachaExpirationTextFadeIntervalSeconds = gachaExpirationTextFadeIntervalSeconds;
      this.GachaExpirationTextFadeDurationSeconds = gachaExpirationTextFadeDurationSeconds;
      this.MainMenuCarouselAutoScrollSeconds = mainMenuCarouselAutoScrollSeconds;
      this.MaxGiftMessages = maxGiftMessages;
      this.MaxFriendInvites = maxFriendInvites;
      this.InvestedContinueVideoAdEnabled = investedContinueVideoAdEnabled;
      this.InvestedContinueCurrencyAmount = investedContinueCurrencyAmount;
      this.InvestedContinueCurrencyId = investedContinueCurrencyId;
      this.IOSRatingsURL = iOSRatingsURL;
      this.AndroidRatingsURL = androidRatingsURL;
      this.ToastDuration = toastDuration;
      this.InAppToastDuration = inAppToastDuration;
      this.QuestMapPScalerX = questMapPScalerX;
      this.QuestMapPScalerY = questMapPScalerY;
      this.QuestMapQScalerX = questMapQScalerX;
      this.QuestMapQScalerY = questMapQScalerY;
      // Stores the caller's list itself, since List<double> is a reference type. Later changes the
      // caller makes to that list appear in this object and in the next Write. Write reads its
      // Count, so the list must be non-null by the time Write runs.
      this.QuestMapPathDots = questMapPathDots;
      this.SocialRestingMinutes = socialRestingMinutes;
      this.SocialInactiveMinutes = socialInactiveMinutes;
      this.SocialMaxInactiveMinutes = socialMaxInactiveMinutes;
      this.SocialMaxInactiveDisplay = socialMaxInactiveDisplay;
      this.GuildMemberRestingMinutes = guildMemberRestingMinutes;
      this.PlayerHeroMaxInitial = playerHeroMaxInitial;
      this.StaminaNotificationThreshold = staminaNotificationThreshold;
      this.SupportSocialLinkId = supportSocialLinkId;
      this.NetworkErrorSocialLinkId = networkErrorSocialLinkId;
      this.FacebookSocialLinkId = facebookSocialLinkId;
      this.TwitterSocialLinkId = twitterSocialLinkId;
      this.TermsOfServiceUrl = termsOfServiceUrl;
      this.PrivacyPolicyUrl = privacyPolicyUrl;
      this.SoftwareLicensingUrl = softwareLicensingUrl;
      this.StaminaRechargeValueSeconds = staminaRechargeValueSeconds;
      this.StaminaRechargeTimerSeconds = staminaRechargeTimerSeconds;
      this.HelperPositionBone = helperPositionBone;
      this.GachaPositionBone = gachaPositionBone;
      this.GachaPositionMin = gachaPositionMin;
      this.GachaPositionMax = gachaPositionMax;
      // These four lines overwrite the defaults that this() has just set. Passing null replaces
      // the default text with null.
      this.HitParticleAffinityDisadvantage = hitParticleAffinityDisadvantage;
      this.HitParticleChipDamage = hitParticleChipDamage;
      this.HitParticleSkillMistarget = hitParticleSkillMistarget;
      this.BattleDamageFormat = battleDamageFormat;
      this.MaxAnimateRaidBossAttacks = maxAnimateRaidBossAttacks;
      // Overwrites the false set by this(); the argument is the only value that remains.
      this.SkillinfoUseTapAndHold = skillinfoUseTapAndHold;
      this.LeaderboardGracePeriodSeconds = leaderboardGracePeriodSeconds;
      this.LeaderboardPageSize = leaderboardPageSize;
      this.LeaderboardOverlap = leaderboardOverlap;
      this.GuildLeaderboardInfoPopupId = guildLeaderboardInfoPopupId;
      this.IsGachaRestockable = isGachaRestockable;
      // The parameter has the same name as the property, so inside this constructor the bare name
      // means the parameter. The this. prefix is what makes the left side the property; without it
      // the parameter would be assigned to itself and the property would stay null. Like
      // QuestMapPathDots, the list is stored by reference.
      this.ProfileCampaignStarsWorldIds = ProfileCampaignStarsWorldIds;
      this.GuildWarZoomTime = guildWarZoomTime;
      this.GuildWarZoomAmount = guildWarZoomAmount;
      this.DefenderSituationId = defenderSituationId;
      this.GearTargetAllIconAssetId = gearTargetAllIconAssetId;
      // Field 290 is the last required field. The optional string fields 300 and 301 have no
      // argument here.
      this.WarnBelowTurn = warnBelowTurn;
    }

    /// <summary>
    /// Currency InstanceId for 'Gold'
    /// </summary>
    [DataMember(Index = 10)]
    public string GoldCurrencyId { get; set; }

    /// <summary>
    /// Currency InstanceId for 'Stamina'
    /// </summary>
    [DataMember(Index = 11)]
    public string StaminaCurrencyId { get; set; }

    /// <summary>
    /// Currency InstanceId for 'Hard'
    /// </summary>
    [DataMember(Index = 12)]
    public string HardCurrencyId { get; set; }

    /// <summary>
    /// Stat InstanceId for 'Xp'
    /// </summary>
    [DataMember(Index = 13)]
    public string XpStatId { get; set; }

    /// <summary>
    /// Currency InstanceId for 'HonorPoints'
    /// </summary>
    [DataMember(Index = 14)]
    public string HonorPointsCurrencyId { get; set; }

    /// <summary>
    /// Currency InstanceId for 'AvailableRenames'
    /// </summary>
    [DataMember(Index = 15)]
    public string AvailableRenamesCurrencyId { get; set; }

    /// <summary>
    /// How many honor points to receive when clearing a friend dungeon. use friendMod for friend xp or go by percentage
    /// </summary>
    [DataMember(Index = 21)]
    public int FriendHonorPoints { get; set; }

    /// <summary>
    /// How many honor points to receive when clearing a stranger dungeon. use friendMod for friend xp or go by percentage
    /// </summary>
    [DataMember(Index = 22)]
    public int StrangerHonorPoints { get; set; }

    /// <summary>
    /// How many guild honor points to receive when clearing a dungeon with guild subleaders
    /// </summary>
    [DataMember(Index = 23)]
    public int GuildHonorPoints { get; set; }

    /// <summary>
    /// How many honor points it costs to unlock one new friend slot
    /// </summary>
    [DataMember(Index = 25)]
    public int HonorPointsPerFriendSlot { get; set; }

    /// <summary>
    /// How much damage is received for clearing a dungeon and recieving a 0.0 to 0.1 multiplier
    /// </summary>
    [DataMember(Index = 26)]
    public int ChipDamage { get; set; }

    /// <summary>
    /// Music played during main menu and battle
    /// </summary>
    [DataMember(Index = 30)]
    public string GameBackgroundMusicId { get; set; }

    /// <summary>
    /// Music played when player loses a battle
    /// </summary>
    [DataMember(Index = 31)]
    public string BattleLoseMusicId { get; set; }

    /// <summary>
    /// Music played when player wins a battle
    /// </summary>
    [DataMember(Index = 32)]
    public string BattleWinMusicId { get; set; }

    /// <summary>
    /// Wire field 40, an I32. IDs 40, 42 and 43 are used but 41 is not, so a field 41 in the stream
    /// falls to the default branch of Read and is skipped.
    /// </summary>
    [DataMember(Index = 40)]
    public int PlayerDisplayMaxLength { get; set; }

    /// <summary>
    /// Wire field 42, a string. Read stores it as received and checks its contents against neither
    /// of the length fields around it.
    /// </summary>
    [DataMember(Index = 42)]
    public string PlayerDisplayAllowedCharacters { get; set; }

    /// <summary>
    /// Wire field 43, read with ReadI32. An I64 or string sent under ID 43 is skipped rather than
    /// converted, and the field then fails the required check.
    /// </summary>
    [DataMember(Index = 43)]
    public int PlayerBioMaxLength { get; set; }

    /// <summary>
    /// Wire field 50, read only when the header says Double. A value sent as I32, say 2 instead of
    /// 2.0, is skipped and HeroFusionCostMultiplier keeps its earlier value; Read then throws
    /// because field 50 counts as missing.
    /// </summary>
    [DataMember(Index = 50)]
    public double HeroFusionCostMultiplier { get; set; }

    /// <summary>
    /// Ppowup popup description loaded on fusion
    /// </summary>
    [DataMember(Index = 51)]
    public string AwakeningInfoPopupId { get; set; }

    /// <summary>
    /// Wire field 52, a Double with the same type rule as field 50.
    /// </summary>
    [DataMember(Index = 52)]
    public double RelicFusionCostMultiplier { get; set; }

    /// <summary>
    /// Wire field 53, an I32. Read compares it with nothing, so any 32-bit value, zero and negative
    /// ones included, is accepted.
    /// </summary>
    [DataMember(Index = 53)]
    public int MaxRelics { get; set; }

    /// <summary>
    /// The world used to get the total campaign dot count displayed on profiles
    /// </summary>
    [DataMember(Index = 60)]
    public string CampaignWorldId { get; set; }

    /// <summary>
    /// Wire field 70, a Double. Read applies no range check, so zero and negative values pass
    /// through unchanged.
    /// </summary>
    [DataMember(Index = 70)]
    public double PollIntervalSeconds { get; set; }

    /// <summary>
    /// How often the gacha showcase re-rolls a new hero or mission to display
    /// </summary>
    [DataMember(Index = 71)]
    public double GachaShowcaseRefreshIntervalSeconds { get; set; }

    /// <summary>
    /// How often to toggle the level text field for the gacha mission
    /// </summary>
    [DataMember(Index = 72)]
    public double GachaShowcaseLevelToggleSeconds { get; set; }

    /// <summary>
    /// How often the gacha expiration text fades in and out of visibility
    /// </summary>
    [DataMember(Index = 73)]
    public double GachaExpirationTextFadeIntervalSeconds { get; set; }

    /// <summary>
    /// How long it takes for the gacha showcase expiration text to fade in and back out
    /// </summary>
    [DataMember(Index = 74)]
    public double GachaExpirationTextFadeDurationSeconds { get; set; }

    /// <summary>
    /// Wire field 75, the last of the Doubles in the 70s block. Like the others, it must arrive
    /// typed Double to count as present.
    /// </summary>
    [DataMember(Index = 75)]
    public double MainMenuCarouselAutoScrollSeconds { get; set; }

    /// <summary>
    /// Wire field 80, an I32 with no range check in Read.
    /// </summary>
    [DataMember(Index = 80)]
    public int MaxGiftMessages { get; set; }

    /// <summary>
    /// Wire field 81. IDs 82 to 89 have no case in Read, so fields carrying them are skipped.
    /// </summary>
    [DataMember(Index = 81)]
    public int MaxFriendInvites { get; set; }

    /// <summary>
    /// Enables player to skip entire ad and watch a video
    /// </summary>
    [DataMember(Index = 90)]
    public bool InvestedContinueVideoAdEnabled { get; set; }

    /// <summary>
    /// Amount of currency it costs to continue a video
    /// </summary>
    [DataMember(Index = 91)]
    public int InvestedContinueCurrencyAmount { get; set; }

    /// <summary>
    /// Currency to use if cost to continue video is enabled
    /// </summary>
    [DataMember(Index = 92)]
    public string InvestedContinueCurrencyId { get; set; }

    /// <summary>
    /// Wire field 102. The property name starts with a capital I, while Write sends the field name
    /// iOSRatingsURL. Read matches by ID only, so the difference has no effect on reading. IDs 100
    /// and 101 are not used.
    /// </summary>
    [DataMember(Index = 102)]
    public string IOSRatingsURL { get; set; }

    /// <summary>
    /// Wire field 103, a string, sent under the field name androidRatingsURL.
    /// </summary>
    [DataMember(Index = 103)]
    public string AndroidRatingsURL { get; set; }

    /// <summary>
    /// Wire field 110, a Double.
    /// </summary>
    [DataMember(Index = 110)]
    public double ToastDuration { get; set; }

    /// <summary>
    /// Wire field 111, a Double. Each of 110 and 111 is required on its own, so sending one without
    /// the other still makes Read throw.
    /// </summary>
    [DataMember(Index = 111)]
    public double InAppToastDuration { get; set; }

    /// <summary>
    /// Fields 120 to 123 are four separate required Doubles, and Read checks each one
    /// independently.
    /// </summary>
    [DataMember(Index = 120)]
    public double QuestMapPScalerX { get; set; }

    [DataMember(Index = 121)]
    public double QuestMapPScalerY { get; set; }

    [DataMember(Index = 122)]
    public double QuestMapQScalerX { get; set; }

    /// <summary>
    /// Last of the four scaler fields. Field 124, the path list, follows.
    /// </summary>
    [DataMember(Index = 123)]
    public double QuestMapQScalerY { get; set; }

    /// <summary>
    /// Wire field 124, a list of Doubles. Each time Read meets field 124 it builds a new list, so a
    /// stream that repeats the field ends with only the last list's elements.
    /// </summary>
    [DataMember(Index = 124)]
    public List<double> QuestMapPathDots { get; set; }

    /// <summary>
    /// Wire field 130, the first of the social timing fields 130 to 135. Among them only 131 is
    /// optional.
    /// </summary>
    [DataMember(Index = 130)]
    public int SocialRestingMinutes { get; set; }

    /// <summary>
    /// Optional field 131: minutes without activity after which a player shows as asleep, between
    /// resting (130) and inactive (132).
    /// </summary>
    [DataMember(Index = 131)]
    public int SocialAsleepMinutes {
      // Returns 0 when the field was never set, which looks the same as an explicit 0. Check
      // __isset.socialAsleepMinutes to tell the two apart.
      get {
        return _socialAsleepMinutes;
      }
      // The flag goes up on every assignment, 0 included, so an explicitly set zero is still
      // written by Write and shown by ToString. Nothing in this class lowers the flag again; a
      // caller can clear it through the public __isset field.
      set {
        __isset.socialAsleepMinutes = true;
        this._socialAsleepMinutes = value;
      }
    }

    /// <summary>
    /// Wire field 132, required even though 131 before it is optional.
    /// </summary>
    [DataMember(Index = 132)]
    public int SocialInactiveMinutes { get; set; }

    /// <summary>
    /// Wire field 133, an I32 with no range check in Read.
    /// </summary>
    [DataMember(Index = 133)]
    public int SocialMaxInactiveMinutes { get; set; }

    /// <summary>
    /// Wire field 134, a string stored as received.
    /// </summary>
    [DataMember(Index = 134)]
    public string SocialMaxInactiveDisplay { get; set; }

    /// <summary>
    /// Wire field 135, the last social timing field. IDs 136 to 139 are unused.
    /// </summary>
    [DataMember(Index = 135)]
    public int GuildMemberRestingMinutes { get; set; }

    /// <summary>
    /// Wire field 140, an I32.
    /// </summary>
    [DataMember(Index = 140)]
    public int PlayerHeroMaxInitial { get; set; }

    /// <summary>
    /// Wire field 150, an I32 with no range check in Read.
    /// </summary>
    [DataMember(Index = 150)]
    public int StaminaNotificationThreshold { get; set; }

    /// <summary>
    /// Wire field 160, the first of the string fields 160 to 166.
    /// </summary>
    [DataMember(Index = 160)]
    public string SupportSocialLinkId { get; set; }

    /// <summary>
    /// Declared out of ID order, with ID 166 placed between 160 and 161. Read matches on ID, so the
    /// placement has no effect there, and Write emits field 166 after 165, keeping its output
    /// ascending.
    /// </summary>
    [DataMember(Index = 166)]
    public string NetworkErrorSocialLinkId { get; set; }

    /// <summary>
    /// Wire field 161, a string.
    /// </summary>
    [DataMember(Index = 161)]
    public string FacebookSocialLinkId { get; set; }

    [DataMember(Index = 162)]
    public string TwitterSocialLinkId { get; set; }

    [DataMember(Index = 163)]
    public string TermsOfServiceUrl { get; set; }

    [DataMember(Index = 164)]
    public string PrivacyPolicyUrl { get; set; }

    /// <summary>
    /// Wire field 165. In Write it is followed by 166, the network-error link declared higher up.
    /// </summary>
    [DataMember(Index = 165)]
    public string SoftwareLicensingUrl { get; set; }

    /// <summary>
    /// It takes this many seconds for one recharge event to occur
    /// </summary>
    [DataMember(Index = 170)]
    public int StaminaRechargeValueSeconds { get; set; }

    /// <summary>
    /// After recharge value has been reached, this is the delay before another recharge event
    /// </summary>
    [DataMember(Index = 171)]
    public int StaminaRechargeTimerSeconds { get; set; }

    /// <summary>
    /// Used to move the helper GameObject: "r_hand_Dummy" etc
    /// </summary>
    [DataMember(Index = 180)]
    public string HelperPositionBone { get; set; }

    /// <summary>
    /// Used to move the gacha GameObject
    /// </summary>
    [DataMember(Index = 181)]
    public string GachaPositionBone { get; set; }

    /// <summary>
    /// Minimum scaling
    /// </summary>
    [DataMember(Index = 182)]
    public double GachaPositionMin { get; set; }

    /// <summary>
    /// Maximum scaling
    /// </summary>
    [DataMember(Index = 183)]
    public double GachaPositionMax { get; set; }

    /// <summary>
    /// Wire field 200. It starts with the text set by the parameterless constructor. Any object on
    /// which Read succeeds has replaced that text, because field 200 is required.
    /// </summary>
    [DataMember(Index = 200)]
    public string HitParticleAffinityDisadvantage { get; set; }

    /// <summary>
    /// Wire field 201. Its default comes from the parameterless constructor and is replaced on
    /// every successful Read.
    /// </summary>
    [DataMember(Index = 201)]
    public string HitParticleChipDamage { get; set; }

    /// <summary>
    /// Wire field 202, with the same default rule as 200 and 201.
    /// </summary>
    [DataMember(Index = 202)]
    public string HitParticleSkillMistarget { get; set; }

    /// <summary>
    /// Format for damage numbers during battle
    /// </summary>
    [DataMember(Index = 203)]
    public string BattleDamageFormat { get; set; }

    /// <summary>
    /// Wire field 204, an I32. IDs 205 to 219 are unused.
    /// </summary>
    [DataMember(Index = 204)]
    public int MaxAnimateRaidBossAttacks { get; set; }

    /// <summary>
    /// If true, a TapAndHold gesture will activate the skill info popup
    /// </summary>
    [DataMember(Index = 220)]
    public bool SkillinfoUseTapAndHold { get; set; }

    /// <summary>
    /// Number of seconds to wait before displaying each leaderboard entry
    /// </summary>
    [DataMember(Index = 230)]
    public int LeaderboardGracePeriodSeconds { get; set; }

    /// <summary>
    /// Wire field 231, an I32 that Read does not relate to field 232.
    /// </summary>
    [DataMember(Index = 231)]
    public int LeaderboardPageSize { get; set; }

    /// <summary>
    /// Wire field 232. Read checks neither this field nor 231, so any relation between the two is
    /// left to the code that uses them.
    /// </summary>
    [DataMember(Index = 232)]
    public int LeaderboardOverlap { get; set; }

    /// <summary>
    /// Wire field 236. IDs 233 to 235 are unused and are skipped if present.
    /// </summary>
    [DataMember(Index = 236)]
    public string GuildLeaderboardInfoPopupId { get; set; }

    /// <summary>
    /// If true, hero gacha is restocked when it no longer has enough items to fully refill a set
    /// </summary>
    [DataMember(Index = 240)]
    public bool IsGachaRestockable { get; set; }

    /// <summary>
    /// Wire field 250, a list of strings; its wire field name starts with a capital P, unlike the
    /// others. As with field 124, Read replaces the list rather than appending to it. Write reads
    /// Count, so the list must be non-null before Write.
    /// </summary>
    [DataMember(Index = 250)]
    public List<string> ProfileCampaignStarsWorldIds { get; set; }

    /// <summary>
    /// Time it takes to zoom between the PK and AI guild members during guild war team select. Zero for instant (no zoom).
    /// </summary>
    [DataMember(Index = 260)]
    public double GuildWarZoomTime { get; set; }

    /// <summary>
    /// Amount the guild war team selection should zoom, between 0 and 1, with 1 being the most zoomed.
    /// </summary>
    [DataMember(Index = 261)]
    public double GuildWarZoomAmount { get; set; }

    /// <summary>
    /// Situation to put in hero anywhere it is present locally. Informed by server request.
    /// </summary>
    [DataMember(Index = 270)]
    public string DefenderSituationId { get; set; }

    /// <summary>
    /// Asset id of the icon shown on the &apos;target all&apos; gear option. Server sends this to client so we can iterate on it with game events later.
    /// </summary>
    [DataMember(Index = 271)]
    public string GearTargetAllIconAssetId { get; set; }

    /// <summary>
    /// If the current turn is lower than this amount, show warning
    /// </summary>
    [DataMember(Index = 290)]
    public int WarnBelowTurn { get; set; }

    /// <summary>
    /// Wire field 300, the first optional string. Unlike field 131, Write and ToString check it for
    /// null as well as checking its flag, so a value assigned as null is treated as absent.
    /// </summary>
    [DataMember(Index = 300)]
    public string DefaultGachaBoxRevealFXAssetId {
      // Null until assigned, either by Read when field 300 arrives typed String or by a caller.
      get {
        return _defaultGachaBoxRevealFXAssetId;
      }
      set {
        // The flag is raised even when value is null. The null check in Write and ToString is what
        // keeps a null out of the output.
        __isset.defaultGachaBoxRevealFXAssetId = true;
        this._defaultGachaBoxRevealFXAssetId = value;
      }
    }

    /// <summary>
    /// Wire field 301, optional, with the same rules as field 300.
    /// </summary>
    [DataMember(Index = 301)]
    public string DefaultGachaBoxSkyAssetId {
      get {
        return _defaultGachaBoxSkyAssetId;
      }
      // Raises the field 301 flag on every assignment, null included.
      set {
        __isset.defaultGachaBoxSkyAssetId = true;
        this._defaultGachaBoxSkyAssetId = value;
      }
    }

    /// <summary>
    /// Presence flags exist only for the optional fields, 131, 300 and 301. Required fields have no
    /// stored flag; Read tracks them in locals for the length of one call.
    /// </summary>
    [Serializable]
    public struct Isset {
      /// <summary>
      /// Each flag turns true once its property has been assigned, by Read or by a caller. The
      /// flags are public fields of a struct held in a field, so they can be set directly. For
      /// example, settings.__isset.socialAsleepMinutes = false drops field 131 from Write and
      /// ToString without changing the stored value.
      /// </summary>
      public bool socialAsleepMinutes;
      public bool defaultGachaBoxRevealFXAssetId;
      public bool defaultGachaBoxSkyAssetId;
    }

    /// <summary>
    /// Starts with all three flags false. Read never resets it, so a flag raised before a Read
    /// stays raised even when the new stream lacks that optional field, and Write then sends the
    /// older value again.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Fills this object from a Thrift struct, taking fields in any order. Every field from 10
    /// through 290 but 131 is required, and 131, 300 and 301 are optional. If any required field is absent or
    /// arrived with the wrong type, it throws TProtocolException with INVALID_DATA after the struct
    /// has been fully consumed.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // One local for each required field, 79 in all, each false at the start of every call.
      // Because these are locals, values an object already holds from a constructor or an earlier
      // Read count for nothing: every required field must appear again in this stream.
      bool isset_goldCurrencyId = false;
      bool isset_staminaCurrencyId = false;
      bool isset_hardCurrencyId = false;
      bool isset_xpStatId = false;
      bool isset_honorPointsCurrencyId = false;
      bool isset_availableRenamesCurrencyId = false;
      bool isset_friendHonorPoints = false;
      bool isset_strangerHonorPoints = false;
      bool isset_guildHonorPoints = false;
      bool isset_honorPointsPerFriendSlot = false;
      bool isset_chipDamage = false;
      bool isset_gameBackgroundMusicId = false;
      bool isset_battleLoseMusicId = false;
      bool isset_battleWinMusicId = false;
      bool isset_playerDisplayMaxLength = false;
      bool isset_playerDisplayAllowedCharacters = false;
      bool isset_playerBioMaxLength = false;
      bool isset_heroFusionCostMultiplier = false;
      bool isset_awakeningInfoPopupId = false;
      bool isset_relicFusionCostMultiplier = false;
      bool isset_maxRelics = false;
      bool isset_campaignWorldId = false;
      bool isset_pollIntervalSeconds = false;
      bool isset_gachaShowcaseRefreshIntervalSeconds = false;
      bool isset_gachaShowcaseLevelToggleSeconds = false;
      bool isset_gachaExpirationTextFadeIntervalSeconds = false;
      bool isset_gachaExpirationTextFadeDurationSeconds = false;
      bool isset_mainMenuCarouselAutoScrollSeconds = false;
      bool isset_maxGiftMessages = false;
      bool isset_maxFriendInvites = false;
      bool isset_investedContinueVideoAdEnabled = false;
      bool isset_investedContinueCurrencyAmount = false;
      bool isset_investedContinueCurrencyId = false;
      bool isset_iOSRatingsURL = false;
      bool isset_androidRatingsURL = false;
      bool isset_toastDuration = false;
      bool isset_inAppToastDuration = false;
      bool isset_questMapPScalerX = false;
      bool isset_questMapPScalerY = false;
      bool isset_questMapQScalerX = false;
      bool isset_questMapQScalerY = false;
      bool isset_questMapPathDots = false;
      bool isset_socialRestingMinutes = false;
      bool isset_socialInactiveMinutes = false;
      bool isset_socialMaxInactiveMinutes = false;
      bool isset_socialMaxInactiveDisplay = false;
      bool isset_guildMemberRestingMinutes = false;
      bool isset_playerHeroMaxInitial = false;
      bool isset_staminaNotificationThreshold = false;
      bool isset_supportSocialLinkId = false;
      bool isset_networkErrorSocialLinkId = false;
      bool isset_facebookSocialLinkId = false;
      bool isset_twitterSocialLinkId = false;
      bool isset_termsOfServiceUrl = false;
      bool isset_privacyPolicyUrl = false;
      bool isset_softwareLicensingUrl = false;
      bool isset_staminaRechargeValueSeconds = false;
      bool isset_staminaRechargeTimerSeconds = false;
      bool isset_helperPositionBone = false;
      bool isset_gachaPositionBone = false;
      bool isset_gachaPositionMin = false;
      bool isset_gachaPositionMax = false;
      bool isset_hitParticleAffinityDisadvantage = false;
      bool isset_hitParticleChipDamage = false;
      bool isset_hitParticleSkillMistarget = false;
      bool isset_battleDamageFormat = false;
      bool isset_maxAnimateRaidBossAttacks = false;
      bool isset_skillinfoUseTapAndHold = false;
      bool isset_leaderboardGracePeriodSeconds = false;
      bool isset_leaderboardPageSize = false;
      bool isset_leaderboardOverlap = false;
      bool isset_guildLeaderboardInfoPopupId = false;
      bool isset_isGachaRestockable = false;
      bool isset_ProfileCampaignStarsWorldIds = false;
      bool isset_guildWarZoomTime = false;
      bool isset_guildWarZoomAmount = false;
      bool isset_defenderSituationId = false;
      bool isset_gearTargetAllIconAssetId = false;
      bool isset_warnBelowTurn = false;
      // Holds the header of the field being read. Only its Type and ID are consulted.
      TField field;
      // Opens the struct. The matching ReadStructEnd comes only after the loop, before any
      // required-field check.
      iprot.ReadStructBegin();
      // Runs once for each field header until the protocol reports a Stop field, which Write emits
      // at the end of every struct.
      while(true) {
        field = iprot.ReadFieldBegin();
        // A Stop header carries no ID or value, so the loop exits before the switch and before
        // ReadFieldEnd.
        if(field.Type == TType.Stop) {
          break;
        }
        // Dispatch is by ID alone, so field order in the stream is free. A field that appears
        // twice is read twice and the later value wins. For example, two copies of field 21
        // carrying 5 and then 8 leave FriendHonorPoints at 8.
        switch(field.ID) {
          case 10:
            // Each case checks the wire type first. Only a match both stores the value and marks
            // the field present; for example, a String header under ID 10 sets GoldCurrencyId and
            // isset_goldCurrencyId.
            if(field.Type == TType.String) {
              GoldCurrencyId = iprot.ReadString();
              isset_goldCurrencyId = true;
            } else { 
              // A type mismatch skips the whole value with TProtocolUtil.Skip, which keeps the
              // stream aligned with the next header. The field stays unmarked, so for a required
              // field the check after the loop throws.
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if(field.Type == TType.String) {
              StaminaCurrencyId = iprot.ReadString();
              isset_staminaCurrencyId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if(field.Type == TType.String) {
              HardCurrencyId = iprot.ReadString();
              isset_hardCurrencyId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if(field.Type == TType.String) {
              XpStatId = iprot.ReadString();
              isset_xpStatId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if(field.Type == TType.String) {
              HonorPointsCurrencyId = iprot.ReadString();
              isset_honorPointsCurrencyId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if(field.Type == TType.String) {
              AvailableRenamesCurrencyId = iprot.ReadString();
              isset_availableRenamesCurrencyId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Integer fields must arrive as I32. A value sent as I16 or I64 is neither widened nor
          // narrowed; it is skipped and the field counts as missing.
          case 21:
            if(field.Type == TType.I32) {
              FriendHonorPoints = iprot.ReadI32();
              isset_friendHonorPoints = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 22:
            if(field.Type == TType.I32) {
              StrangerHonorPoints = iprot.ReadI32();
              isset_strangerHonorPoints = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 23:
            if(field.Type == TType.I32) {
              GuildHonorPoints = iprot.ReadI32();
              isset_guildHonorPoints = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 25:
            if(field.Type == TType.I32) {
              HonorPointsPerFriendSlot = iprot.ReadI32();
              isset_honorPointsPerFriendSlot = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 26, the last in the 20s block. ID 24 has no case and falls to the default
          // branch.
          case 26:
            if(field.Type == TType.I32) {
              ChipDamage = iprot.ReadI32();
              isset_chipDamage = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 30:
            if(field.Type == TType.String) {
              GameBackgroundMusicId = iprot.ReadString();
              isset_gameBackgroundMusicId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 31:
            if(field.Type == TType.String) {
              BattleLoseMusicId = iprot.ReadString();
              isset_battleLoseMusicId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 32:
            if(field.Type == TType.String) {
              BattleWinMusicId = iprot.ReadString();
              isset_battleWinMusicId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Case 40 is followed by 42. A field 41 has no case here and is skipped.
          case 40:
            if(field.Type == TType.I32) {
              PlayerDisplayMaxLength = iprot.ReadI32();
              isset_playerDisplayMaxLength = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 42:
            if(field.Type == TType.String) {
              PlayerDisplayAllowedCharacters = iprot.ReadString();
              isset_playerDisplayAllowedCharacters = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 43:
            if(field.Type == TType.I32) {
              PlayerBioMaxLength = iprot.ReadI32();
              isset_playerBioMaxLength = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Double fields accept only a Double header, so a whole number sent as I32 does not
          // satisfy them.
          case 50:
            if(field.Type == TType.Double) {
              HeroFusionCostMultiplier = iprot.ReadDouble();
              isset_heroFusionCostMultiplier = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 51:
            if(field.Type == TType.String) {
              AwakeningInfoPopupId = iprot.ReadString();
              isset_awakeningInfoPopupId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 52:
            if(field.Type == TType.Double) {
              RelicFusionCostMultiplier = iprot.ReadDouble();
              isset_relicFusionCostMultiplier = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 53:
            if(field.Type == TType.I32) {
              MaxRelics = iprot.ReadI32();
              isset_maxRelics = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 60 stands alone. IDs 54 to 59 and 61 to 69 have no case.
          case 60:
            if(field.Type == TType.String) {
              CampaignWorldId = iprot.ReadString();
              isset_campaignWorldId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Fields 70 to 75 are six separate Double cases, and each sets only its own local.
          case 70:
            if(field.Type == TType.Double) {
              PollIntervalSeconds = iprot.ReadDouble();
              isset_pollIntervalSeconds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 71:
            if(field.Type == TType.Double) {
              GachaShowcaseRefreshIntervalSeconds = iprot.ReadDouble();
              isset_gachaShowcaseRefreshIntervalSeconds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 72:
            if(field.Type == TType.Double) {
              GachaShowcaseLevelToggleSeconds = iprot.ReadDouble();
              isset_gachaShowcaseLevelToggleSeconds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 73:
            if(field.Type == TType.Double) {
              GachaExpirationTextFadeIntervalSeconds = iprot.ReadDouble();
              isset_gachaExpirationTextFadeIntervalSeconds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 74:
            if(field.Type == TType.Double) {
              GachaExpirationTextFadeDurationSeconds = iprot.ReadDouble();
              isset_gachaExpirationTextFadeDurationSeconds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 75:
            if(field.Type == TType.Double) {
              MainMenuCarouselAutoScrollSeconds = iprot.ReadDouble();
              isset_mainMenuCarouselAutoScrollSeconds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 80:
            if(field.Type == TType.I32) {
              MaxGiftMessages = iprot.ReadI32();
              isset_maxGiftMessages = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 81:
            if(field.Type == TType.I32) {
              MaxFriendInvites = iprot.ReadI32();
              isset_maxFriendInvites = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Bool fields need a Bool header. An I32 holding 0 or 1 is skipped, not turned into
          // false or true.
          case 90:
            if(field.Type == TType.Bool) {
              InvestedContinueVideoAdEnabled = iprot.ReadBool();
              isset_investedContinueVideoAdEnabled = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 91:
            if(field.Type == TType.I32) {
              InvestedContinueCurrencyAmount = iprot.ReadI32();
              isset_investedContinueCurrencyAmount = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 92:
            if(field.Type == TType.String) {
              InvestedContinueCurrencyId = iprot.ReadString();
              isset_investedContinueCurrencyId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs 93 to 101 have no case and are skipped by the default branch.
          case 102:
            if(field.Type == TType.String) {
              IOSRatingsURL = iprot.ReadString();
              isset_iOSRatingsURL = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 103:
            if(field.Type == TType.String) {
              AndroidRatingsURL = iprot.ReadString();
              isset_androidRatingsURL = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 110:
            if(field.Type == TType.Double) {
              ToastDuration = iprot.ReadDouble();
              isset_toastDuration = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 111:
            if(field.Type == TType.Double) {
              InAppToastDuration = iprot.ReadDouble();
              isset_inAppToastDuration = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // The four scaler cases 120 to 123 follow one pattern. Missing any one of them fails
          // Read on its own.
          case 120:
            if(field.Type == TType.Double) {
              QuestMapPScalerX = iprot.ReadDouble();
              isset_questMapPScalerX = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 121:
            if(field.Type == TType.Double) {
              QuestMapPScalerY = iprot.ReadDouble();
              isset_questMapPScalerY = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 122:
            if(field.Type == TType.Double) {
              QuestMapQScalerX = iprot.ReadDouble();
              isset_questMapQScalerX = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 123:
            if(field.Type == TType.Double) {
              QuestMapQScalerY = iprot.ReadDouble();
              isset_questMapQScalerY = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 124:
            // List fields check the outer type here, then take the element count from the list
            // header.
            if(field.Type == TType.List) {
              {
                // A fresh list is built on each occurrence, so a repeated field 124 replaces the
                // earlier elements instead of adding to them.
                QuestMapPathDots = new List<double>();
                TList _list11 = iprot.ReadListBegin();
                // Reads exactly Count doubles. A count of 0 gives an empty list that still marks
                // field 124 present.
                for( int _i12 = 0; _i12 < _list11.Count; ++_i12)
                {
                  // The starting zero is overwritten on the next line. Elements are appended in
                  // wire order, so index i in the list is the i-th double sent.
                  double _elem13 = 0;
                  _elem13 = iprot.ReadDouble();
                  QuestMapPathDots.Add(_elem13);
                }
                // Closes the list before the flag is set. If reading an element throws, the flag
                // stays false and the exception leaves Read at once.
                iprot.ReadListEnd();
              }
              isset_questMapPathDots = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 130 is required, unlike 131 right after it.
          case 130:
            if(field.Type == TType.I32) {
              SocialRestingMinutes = iprot.ReadI32();
              isset_socialRestingMinutes = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 131:
            // Optional field, so there is no local: the SocialAsleepMinutes setter itself raises
            // __isset.socialAsleepMinutes. A wrong type is skipped without error, leaving both the
            // value and the flag as they were.
            if(field.Type == TType.I32) {
              SocialAsleepMinutes = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 132:
            if(field.Type == TType.I32) {
              SocialInactiveMinutes = iprot.ReadI32();
              isset_socialInactiveMinutes = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 133:
            if(field.Type == TType.I32) {
              SocialMaxInactiveMinutes = iprot.ReadI32();
              isset_socialMaxInactiveMinutes = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 134:
            if(field.Type == TType.String) {
              SocialMaxInactiveDisplay = iprot.ReadString();
              isset_socialMaxInactiveDisplay = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 135:
            if(field.Type == TType.I32) {
              GuildMemberRestingMinutes = iprot.ReadI32();
              isset_guildMemberRestingMinutes = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 140, an I32; IDs 136 to 139 and 141 to 149 have no case.
          case 140:
            if(field.Type == TType.I32) {
              PlayerHeroMaxInitial = iprot.ReadI32();
              isset_playerHeroMaxInitial = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 150, an I32 case like the others.
          case 150:
            if(field.Type == TType.I32) {
              StaminaNotificationThreshold = iprot.ReadI32();
              isset_staminaNotificationThreshold = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 160:
            if(field.Type == TType.String) {
              SupportSocialLinkId = iprot.ReadString();
              isset_supportSocialLinkId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Case 166 sits between 160 and 161 here. The order of switch cases has no effect on
          // which case runs.
          case 166:
            if(field.Type == TType.String) {
              NetworkErrorSocialLinkId = iprot.ReadString();
              isset_networkErrorSocialLinkId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 161:
            if(field.Type == TType.String) {
              FacebookSocialLinkId = iprot.ReadString();
              isset_facebookSocialLinkId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 162:
            if(field.Type == TType.String) {
              TwitterSocialLinkId = iprot.ReadString();
              isset_twitterSocialLinkId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 163:
            if(field.Type == TType.String) {
              TermsOfServiceUrl = iprot.ReadString();
              isset_termsOfServiceUrl = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 164:
            if(field.Type == TType.String) {
              PrivacyPolicyUrl = iprot.ReadString();
              isset_privacyPolicyUrl = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 165:
            if(field.Type == TType.String) {
              SoftwareLicensingUrl = iprot.ReadString();
              isset_softwareLicensingUrl = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Fields 170 and 171 are separate required I32s. Read does not relate one to the other.
          case 170:
            if(field.Type == TType.I32) {
              StaminaRechargeValueSeconds = iprot.ReadI32();
              isset_staminaRechargeValueSeconds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 171:
            if(field.Type == TType.I32) {
              StaminaRechargeTimerSeconds = iprot.ReadI32();
              isset_staminaRechargeTimerSeconds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Fields 180 and 181 are strings stored as received, and 182 and 183 that follow are
          // Doubles.
          case 180:
            if(field.Type == TType.String) {
              HelperPositionBone = iprot.ReadString();
              isset_helperPositionBone = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 181:
            if(field.Type == TType.String) {
              GachaPositionBone = iprot.ReadString();
              isset_gachaPositionBone = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 182:
            if(field.Type == TType.Double) {
              GachaPositionMin = iprot.ReadDouble();
              isset_gachaPositionMin = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 183:
            if(field.Type == TType.Double) {
              GachaPositionMax = iprot.ReadDouble();
              isset_gachaPositionMax = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Replaces the default text set by the parameterless constructor whenever field 200
          // arrives typed String.
          case 200:
            if(field.Type == TType.String) {
              HitParticleAffinityDisadvantage = iprot.ReadString();
              isset_hitParticleAffinityDisadvantage = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 201:
            if(field.Type == TType.String) {
              HitParticleChipDamage = iprot.ReadString();
              isset_hitParticleChipDamage = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 202:
            if(field.Type == TType.String) {
              HitParticleSkillMistarget = iprot.ReadString();
              isset_hitParticleSkillMistarget = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 203:
            if(field.Type == TType.String) {
              BattleDamageFormat = iprot.ReadString();
              isset_battleDamageFormat = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 204, an I32, ends the 200s block.
          case 204:
            if(field.Type == TType.I32) {
              MaxAnimateRaidBossAttacks = iprot.ReadI32();
              isset_maxAnimateRaidBossAttacks = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Replaces the false from the parameterless constructor when a Bool header arrives under
          // ID 220.
          case 220:
            if(field.Type == TType.Bool) {
              SkillinfoUseTapAndHold = iprot.ReadBool();
              isset_skillinfoUseTapAndHold = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Fields 230 to 232 are three independent I32 cases.
          case 230:
            if(field.Type == TType.I32) {
              LeaderboardGracePeriodSeconds = iprot.ReadI32();
              isset_leaderboardGracePeriodSeconds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 231:
            if(field.Type == TType.I32) {
              LeaderboardPageSize = iprot.ReadI32();
              isset_leaderboardPageSize = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 232:
            if(field.Type == TType.I32) {
              LeaderboardOverlap = iprot.ReadI32();
              isset_leaderboardOverlap = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 236:
            if(field.Type == TType.String) {
              GuildLeaderboardInfoPopupId = iprot.ReadString();
              isset_guildLeaderboardInfoPopupId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 240:
            if(field.Type == TType.Bool) {
              IsGachaRestockable = iprot.ReadBool();
              isset_isGachaRestockable = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 250:
            // Same pattern as field 124, but with strings: a new list for each occurrence,
            // elements appended in wire order, and an empty list still counts as present.
            if(field.Type == TType.List) {
              {
                ProfileCampaignStarsWorldIds = new List<string>();
                TList _list14 = iprot.ReadListBegin();
                for( int _i15 = 0; _i15 < _list14.Count; ++_i15)
                {
                  // Starts null and is replaced by ReadString before it is added.
                  string _elem16 = null;
                  _elem16 = iprot.ReadString();
                  ProfileCampaignStarsWorldIds.Add(_elem16);
                }
                iprot.ReadListEnd();
              }
              isset_ProfileCampaignStarsWorldIds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Fields 260 and 261 are Doubles. Read applies no range to either.
          case 260:
            if(field.Type == TType.Double) {
              GuildWarZoomTime = iprot.ReadDouble();
              isset_guildWarZoomTime = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 261:
            if(field.Type == TType.Double) {
              GuildWarZoomAmount = iprot.ReadDouble();
              isset_guildWarZoomAmount = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 270:
            if(field.Type == TType.String) {
              DefenderSituationId = iprot.ReadString();
              isset_defenderSituationId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 271:
            if(field.Type == TType.String) {
              GearTargetAllIconAssetId = iprot.ReadString();
              isset_gearTargetAllIconAssetId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 290, the last required case.
          case 290:
            if(field.Type == TType.I32) {
              WarnBelowTurn = iprot.ReadI32();
              isset_warnBelowTurn = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 300:
            // Optional string, stored through the property, which raises
            // __isset.defaultGachaBoxRevealFXAssetId. Absence or a wrong type leaves no trace and
            // does not fail Read.
            if(field.Type == TType.String) {
              DefaultGachaBoxRevealFXAssetId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 301:
            if(field.Type == TType.String) {
              // Same as field 300, but for DefaultGachaBoxSkyAssetId and its flag.
              DefaultGachaBoxSkyAssetId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs with no case, such as 41 or 302, are skipped whatever their type, so a stream may
          // carry fields this class does not know without failing Read.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Called for every non-Stop field, skipped and unknown ones included, to keep the
        // protocol's field bracketing balanced.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // The checks run in ID order, and the first missing field throws. The exception carries only
      // INVALID_DATA, not the field's ID. Properties assigned earlier in the loop keep their new
      // values, so a failed Read leaves the object partly updated.
      if(!isset_goldCurrencyId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_staminaCurrencyId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_hardCurrencyId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_xpStatId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_honorPointsCurrencyId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_availableRenamesCurrencyId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      // Worked case: if field 21 came as a String, the loop skipped it and isset_friendHonorPoints
      // stayed false. This check then throws, even though fields 10 to 15 passed.
      if(!isset_friendHonorPoints)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_strangerHonorPoints)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_guildHonorPoints)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_honorPointsPerFriendSlot)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_chipDamage)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_gameBackgroundMusicId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_battleLoseMusicId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_battleWinMusicId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_playerDisplayMaxLength)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_playerDisplayAllowedCharacters)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_playerBioMaxLength)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_heroFusionCostMultiplier)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_awakeningInfoPopupId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_relicFusionCostMultiplier)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_maxRelics)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_campaignWorldId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_pollIntervalSeconds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_gachaShowcaseRefreshIntervalSeconds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_gachaShowcaseLevelToggleSeconds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_gachaExpirationTextFadeIntervalSeconds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_gachaExpirationTextFadeDurationSeconds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_mainMenuCarouselAutoScrollSeconds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_maxGiftMessages)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_maxFriendInvites)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_investedContinueVideoAdEnabled)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_investedContinueCurrencyAmount)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_investedContinueCurrencyId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_iOSRatingsURL)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_androidRatingsURL)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_toastDuration)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_inAppToastDuration)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_questMapPScalerX)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_questMapPScalerY)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_questMapQScalerX)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_questMapQScalerY)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      // Passes for an empty list, because presence is what counts here, not the number of dots.
      if(!isset_questMapPathDots)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_socialRestingMinutes)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_socialInactiveMinutes)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_socialMaxInactiveMinutes)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_socialMaxInactiveDisplay)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_guildMemberRestingMinutes)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_playerHeroMaxInitial)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_staminaNotificationThreshold)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_supportSocialLinkId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_networkErrorSocialLinkId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_facebookSocialLinkId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_twitterSocialLinkId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_termsOfServiceUrl)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_privacyPolicyUrl)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_softwareLicensingUrl)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_staminaRechargeValueSeconds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_staminaRechargeTimerSeconds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_helperPositionBone)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_gachaPositionBone)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_gachaPositionMin)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_gachaPositionMax)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_hitParticleAffinityDisadvantage)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_hitParticleChipDamage)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_hitParticleSkillMistarget)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_battleDamageFormat)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_maxAnimateRaidBossAttacks)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_skillinfoUseTapAndHold)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_leaderboardGracePeriodSeconds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_leaderboardPageSize)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_leaderboardOverlap)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_guildLeaderboardInfoPopupId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_isGachaRestockable)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      // Same presence rule as field 124, here for the string list.
      if(!isset_ProfileCampaignStarsWorldIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_guildWarZoomTime)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_guildWarZoomAmount)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_defenderSituationId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if(!isset_gearTargetAllIconAssetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      // Last check. The optional fields 131, 300 and 301 are never checked, so Read returns
      // normally without them.
      if(!isset_warnBelowTurn)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Sends the object as one Thrift struct: required fields unconditionally, optional ones
    /// according to their flags, then a Stop field. Write checks no required field before sending,
    /// and it leaves the object unchanged.
    /// </summary>
    public void Write(TProtocol oprot) {
      // The struct name passes to WriteStructBegin. Read never looks at it.
      TStruct struc = new TStruct("Settings");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field. Each block sets Name, Type and ID before
      // WriteFieldBegin, so a block that left one out would send the previous field's value for
      // it.
      TField field = new TField();
      // Name is set for every field, although Read matches on ID only.
      field.Name = "goldCurrencyId";
      // The type must match what Read's case expects for ID 10, a String. Any other type here
      // would make the reader skip the field and then throw.
      field.Type = TType.String;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(GoldCurrencyId);
      oprot.WriteFieldEnd();
      field.Name = "staminaCurrencyId";
      field.Type = TType.String;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(StaminaCurrencyId);
      oprot.WriteFieldEnd();
      field.Name = "hardCurrencyId";
      field.Type = TType.String;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(HardCurrencyId);
      oprot.WriteFieldEnd();
      field.Name = "xpStatId";
      field.Type = TType.String;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(XpStatId);
      oprot.WriteFieldEnd();
      field.Name = "honorPointsCurrencyId";
      field.Type = TType.String;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(HonorPointsCurrencyId);
      oprot.WriteFieldEnd();
      field.Name = "availableRenamesCurrencyId";
      field.Type = TType.String;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(AvailableRenamesCurrencyId);
      oprot.WriteFieldEnd();
      // Integer fields go out typed I32, matching the I32 check in Read's cases.
      field.Name = "friendHonorPoints";
      field.Type = TType.I32;
      field.ID = 21;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(FriendHonorPoints);
      oprot.WriteFieldEnd();
      field.Name = "strangerHonorPoints";
      field.Type = TType.I32;
      field.ID = 22;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(StrangerHonorPoints);
      oprot.WriteFieldEnd();
      field.Name = "guildHonorPoints";
      field.Type = TType.I32;
      field.ID = 23;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(GuildHonorPoints);
      oprot.WriteFieldEnd();
      field.Name = "honorPointsPerFriendSlot";
      field.Type = TType.I32;
      field.ID = 25;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(HonorPointsPerFriendSlot);
      oprot.WriteFieldEnd();
      field.Name = "chipDamage";
      field.Type = TType.I32;
      field.ID = 26;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(ChipDamage);
      oprot.WriteFieldEnd();
      field.Name = "gameBackgroundMusicId";
      field.Type = TType.String;
      field.ID = 30;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(GameBackgroundMusicId);
      oprot.WriteFieldEnd();
      field.Name = "battleLoseMusicId";
      field.Type = TType.String;
      field.ID = 31;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(BattleLoseMusicId);
      oprot.WriteFieldEnd();
      field.Name = "battleWinMusicId";
      field.Type = TType.String;
      field.ID = 32;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(BattleWinMusicId);
      oprot.WriteFieldEnd();
      field.Name = "playerDisplayMaxLength";
      field.Type = TType.I32;
      field.ID = 40;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(PlayerDisplayMaxLength);
      oprot.WriteFieldEnd();
      field.Name = "playerDisplayAllowedCharacters";
      field.Type = TType.String;
      field.ID = 42;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(PlayerDisplayAllowedCharacters);
      oprot.WriteFieldEnd();
      field.Name = "playerBioMaxLength";
      field.Type = TType.I32;
      field.ID = 43;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(PlayerBioMaxLength);
      oprot.WriteFieldEnd();
      // Double fields declare Type Double and use WriteDouble, matching Read's check for ID 50.
      field.Name = "heroFusionCostMultiplier";
      field.Type = TType.Double;
      field.ID = 50;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(HeroFusionCostMultiplier);
      oprot.WriteFieldEnd();
      field.Name = "awakeningInfoPopupId";
      field.Type = TType.String;
      field.ID = 51;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(AwakeningInfoPopupId);
      oprot.WriteFieldEnd();
      field.Name = "relicFusionCostMultiplier";
      field.Type = TType.Double;
      field.ID = 52;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(RelicFusionCostMultiplier);
      oprot.WriteFieldEnd();
      field.Name = "maxRelics";
      field.Type = TType.I32;
      field.ID = 53;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(MaxRelics);
      oprot.WriteFieldEnd();
      field.Name = "campaignWorldId";
      field.Type = TType.String;
      field.ID = 60;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(CampaignWorldId);
      oprot.WriteFieldEnd();
      field.Name = "pollIntervalSeconds";
      // Fields 70 to 75 go out as Doubles in ascending ID order.
      field.Type = TType.Double;
      field.ID = 70;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(PollIntervalSeconds);
      oprot.WriteFieldEnd();
      field.Name = "gachaShowcaseRefreshIntervalSeconds";
      field.Type = TType.Double;
      field.ID = 71;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(GachaShowcaseRefreshIntervalSeconds);
      oprot.WriteFieldEnd();
      field.Name = "gachaShowcaseLevelToggleSeconds";
      field.Type = TType.Double;
      field.ID = 72;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(GachaShowcaseLevelToggleSeconds);
      oprot.WriteFieldEnd();
      field.Name = "gachaExpirationTextFadeIntervalSeconds";
      field.Type = TType.Double;
      field.ID = 73;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(GachaExpirationTextFadeIntervalSeconds);
      oprot.WriteFieldEnd();
      field.Name = "gachaExpirationTextFadeDurationSeconds";
      field.Type = TType.Double;
      field.ID = 74;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(GachaExpirationTextFadeDurationSeconds);
      oprot.WriteFieldEnd();
      field.Name = "mainMenuCarouselAutoScrollSeconds";
      field.Type = TType.Double;
      field.ID = 75;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(MainMenuCarouselAutoScrollSeconds);
      oprot.WriteFieldEnd();
      field.Name = "maxGiftMessages";
      field.Type = TType.I32;
      field.ID = 80;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(MaxGiftMessages);
      oprot.WriteFieldEnd();
      field.Name = "maxFriendInvites";
      field.Type = TType.I32;
      field.ID = 81;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(MaxFriendInvites);
      oprot.WriteFieldEnd();
      // Bool fields are written with WriteBool under a Bool header.
      field.Name = "investedContinueVideoAdEnabled";
      field.Type = TType.Bool;
      field.ID = 90;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(InvestedContinueVideoAdEnabled);
      oprot.WriteFieldEnd();
      field.Name = "investedContinueCurrencyAmount";
      field.Type = TType.I32;
      field.ID = 91;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(InvestedContinueCurrencyAmount);
      oprot.WriteFieldEnd();
      field.Name = "investedContinueCurrencyId";
      field.Type = TType.String;
      field.ID = 92;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(InvestedContinueCurrencyId);
      oprot.WriteFieldEnd();
      // The field name is iOSRatingsURL with a lowercase i, not the property's spelling.
      field.Name = "iOSRatingsURL";
      field.Type = TType.String;
      field.ID = 102;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(IOSRatingsURL);
      oprot.WriteFieldEnd();
      field.Name = "androidRatingsURL";
      field.Type = TType.String;
      field.ID = 103;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(AndroidRatingsURL);
      oprot.WriteFieldEnd();
      field.Name = "toastDuration";
      field.Type = TType.Double;
      field.ID = 110;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(ToastDuration);
      oprot.WriteFieldEnd();
      field.Name = "inAppToastDuration";
      field.Type = TType.Double;
      field.ID = 111;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(InAppToastDuration);
      oprot.WriteFieldEnd();
      field.Name = "questMapPScalerX";
      field.Type = TType.Double;
      field.ID = 120;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(QuestMapPScalerX);
      oprot.WriteFieldEnd();
      field.Name = "questMapPScalerY";
      field.Type = TType.Double;
      field.ID = 121;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(QuestMapPScalerY);
      oprot.WriteFieldEnd();
      field.Name = "questMapQScalerX";
      field.Type = TType.Double;
      field.ID = 122;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(QuestMapQScalerX);
      oprot.WriteFieldEnd();
      field.Name = "questMapQScalerY";
      field.Type = TType.Double;
      field.ID = 123;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(QuestMapQScalerY);
      oprot.WriteFieldEnd();
      field.Name = "questMapPathDots";
      // List fields declare Type List on the field header and state the element type and count
      // again in the list header.
      field.Type = TType.List;
      field.ID = 124;
      oprot.WriteFieldBegin(field);
      {
        // Count is read before any element is written, so QuestMapPathDots must be non-null. For a
        // list of 3 dots, the header says Double and 3, and exactly 3 doubles follow.
        oprot.WriteListBegin(new TList(TType.Double, QuestMapPathDots.Count));
        // The list must not change while this loop runs, since List<T> enumeration throws
        // InvalidOperationException when the list is modified.
        foreach (double _iter17 in QuestMapPathDots)
        {
          oprot.WriteDouble(_iter17);
        }
        // Closes the list, and WriteFieldEnd on the next line closes field 124.
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "socialRestingMinutes";
      field.Type = TType.I32;
      field.ID = 130;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(SocialRestingMinutes);
      oprot.WriteFieldEnd();
      // Field 131 depends on its flag alone, with no value check. After SocialAsleepMinutes = 0 it
      // is written as 0; on an object whose flag was never raised nothing is written, not even 0.
      if (__isset.socialAsleepMinutes) {
        field.Name = "socialAsleepMinutes";
        field.Type = TType.I32;
        field.ID = 131;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(SocialAsleepMinutes);
        oprot.WriteFieldEnd();
      }
      // Field 132 follows 131, or follows 130 directly when 131 is unset.
      field.Name = "socialInactiveMinutes";
      field.Type = TType.I32;
      field.ID = 132;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(SocialInactiveMinutes);
      oprot.WriteFieldEnd();
      field.Name = "socialMaxInactiveMinutes";
      field.Type = TType.I32;
      field.ID = 133;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(SocialMaxInactiveMinutes);
      oprot.WriteFieldEnd();
      field.Name = "socialMaxInactiveDisplay";
      field.Type = TType.String;
      field.ID = 134;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(SocialMaxInactiveDisplay);
      oprot.WriteFieldEnd();
      field.Name = "guildMemberRestingMinutes";
      field.Type = TType.I32;
      field.ID = 135;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(GuildMemberRestingMinutes);
      oprot.WriteFieldEnd();
      field.Name = "playerHeroMaxInitial";
      field.Type = TType.I32;
      field.ID = 140;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(PlayerHeroMaxInitial);
      oprot.WriteFieldEnd();
      field.Name = "staminaNotificationThreshold";
      field.Type = TType.I32;
      field.ID = 150;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(StaminaNotificationThreshold);
      oprot.WriteFieldEnd();
      field.Name = "supportSocialLinkId";
      field.Type = TType.String;
      field.ID = 160;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(SupportSocialLinkId);
      oprot.WriteFieldEnd();
      // Fields 161 to 165 follow 160 here, and 166 comes after 165, so the output stays in
      // ascending ID order even though the property for 166 is declared earlier.
      field.Name = "facebookSocialLinkId";
      field.Type = TType.String;
      field.ID = 161;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(FacebookSocialLinkId);
      oprot.WriteFieldEnd();
      field.Name = "twitterSocialLinkId";
      field.Type = TType.String;
      field.ID = 162;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(TwitterSocialLinkId);
      oprot.WriteFieldEnd();
      field.Name = "termsOfServiceUrl";
      field.Type = TType.String;
      field.ID = 163;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(TermsOfServiceUrl);
      oprot.WriteFieldEnd();
      field.Name = "privacyPolicyUrl";
      field.Type = TType.String;
      field.ID = 164;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(PrivacyPolicyUrl);
      oprot.WriteFieldEnd();
      field.Name = "softwareLicensingUrl";
      field.Type = TType.String;
      field.ID = 165;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(SoftwareLicensingUrl);
      oprot.WriteFieldEnd();
      // Field 166 goes out after 165 in this method.
      field.Name = "networkErrorSocialLinkId";
      field.Type = TType.String;
      field.ID = 166;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(NetworkErrorSocialLinkId);
      oprot.WriteFieldEnd();
      // Fields 170 and 171 go out as two separate I32s.
      field.Name = "staminaRechargeValueSeconds";
      field.Type = TType.I32;
      field.ID = 170;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(StaminaRechargeValueSeconds);
      oprot.WriteFieldEnd();
      field.Name = "staminaRechargeTimerSeconds";
      field.Type = TType.I32;
      field.ID = 171;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(StaminaRechargeTimerSeconds);
      oprot.WriteFieldEnd();
      field.Name = "helperPositionBone";
      field.Type = TType.String;
      field.ID = 180;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(HelperPositionBone);
      oprot.WriteFieldEnd();
      field.Name = "gachaPositionBone";
      field.Type = TType.String;
      field.ID = 181;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(GachaPositionBone);
      oprot.WriteFieldEnd();
      field.Name = "gachaPositionMin";
      field.Type = TType.Double;
      field.ID = 182;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(GachaPositionMin);
      oprot.WriteFieldEnd();
      field.Name = "gachaPositionMax";
      field.Type = TType.Double;
      field.ID = 183;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(GachaPositionMax);
      oprot.WriteFieldEnd();
      // The four hit and format strings go out as they stand, whether they hold the constructor
      // defaults or values read from a stream.
      field.Name = "hitParticleAffinityDisadvantage";
      field.Type = TType.String;
      field.ID = 200;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(HitParticleAffinityDisadvantage);
      oprot.WriteFieldEnd();
      field.Name = "hitParticleChipDamage";
      field.Type = TType.String;
      field.ID = 201;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(HitParticleChipDamage);
      oprot.WriteFieldEnd();
      field.Name = "hitParticleSkillMistarget";
      field.Type = TType.String;
      field.ID = 202;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(HitParticleSkillMistarget);
      oprot.WriteFieldEnd();
      field.Name = "battleDamageFormat";
      field.Type = TType.String;
      field.ID = 203;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(BattleDamageFormat);
      oprot.WriteFieldEnd();
      field.Name = "maxAnimateRaidBossAttacks";
      field.Type = TType.I32;
      field.ID = 204;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(MaxAnimateRaidBossAttacks);
      oprot.WriteFieldEnd();
      // Field 220 is written as a Bool, matching Read's check.
      field.Name = "skillinfoUseTapAndHold";
      field.Type = TType.Bool;
      field.ID = 220;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(SkillinfoUseTapAndHold);
      oprot.WriteFieldEnd();
      field.Name = "leaderboardGracePeriodSeconds";
      field.Type = TType.I32;
      field.ID = 230;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(LeaderboardGracePeriodSeconds);
      oprot.WriteFieldEnd();
      field.Name = "leaderboardPageSize";
      field.Type = TType.I32;
      field.ID = 231;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(LeaderboardPageSize);
      oprot.WriteFieldEnd();
      field.Name = "leaderboardOverlap";
      field.Type = TType.I32;
      field.ID = 232;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(LeaderboardOverlap);
      oprot.WriteFieldEnd();
      field.Name = "guildLeaderboardInfoPopupId";
      field.Type = TType.String;
      field.ID = 236;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(GuildLeaderboardInfoPopupId);
      oprot.WriteFieldEnd();
      field.Name = "isGachaRestockable";
      field.Type = TType.Bool;
      field.ID = 240;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(IsGachaRestockable);
      oprot.WriteFieldEnd();
      // The field name on the wire is ProfileCampaignStarsWorldIds, with a capital P.
      field.Name = "ProfileCampaignStarsWorldIds";
      field.Type = TType.List;
      field.ID = 250;
      oprot.WriteFieldBegin(field);
      {
        // Same precondition as the dots list: the list must be non-null, and its Count becomes the
        // header count.
        oprot.WriteListBegin(new TList(TType.String, ProfileCampaignStarsWorldIds.Count));
        foreach (string _iter18 in ProfileCampaignStarsWorldIds)
        {
          // Elements go out in list order, and Read appends them back in the same order.
          oprot.WriteString(_iter18);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      // Fields 260 and 261 go out as Doubles.
      field.Name = "guildWarZoomTime";
      field.Type = TType.Double;
      field.ID = 260;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(GuildWarZoomTime);
      oprot.WriteFieldEnd();
      field.Name = "guildWarZoomAmount";
      field.Type = TType.Double;
      field.ID = 261;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(GuildWarZoomAmount);
      oprot.WriteFieldEnd();
      field.Name = "defenderSituationId";
      field.Type = TType.String;
      field.ID = 270;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(DefenderSituationId);
      oprot.WriteFieldEnd();
      field.Name = "gearTargetAllIconAssetId";
      field.Type = TType.String;
      field.ID = 271;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(GearTargetAllIconAssetId);
      oprot.WriteFieldEnd();
      // Field 290 is the last required field written; everything after it is optional.
      field.Name = "warnBelowTurn";
      field.Type = TType.I32;
      field.ID = 290;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(WarnBelowTurn);
      oprot.WriteFieldEnd();
      // Needs both a raised flag and a non-null value. A caller who assigns null raises the flag,
      // but the field is still left out, which the reading side sees as absence.
      if (DefaultGachaBoxRevealFXAssetId != null && __isset.defaultGachaBoxRevealFXAssetId) {
        field.Name = "defaultGachaBoxRevealFXAssetId";
        field.Type = TType.String;
        field.ID = 300;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(DefaultGachaBoxRevealFXAssetId);
        oprot.WriteFieldEnd();
      }
      // Same condition as field 300. Both come after 290, which keeps the output
      // in ascending ID order.
      if (DefaultGachaBoxSkyAssetId != null && __isset.defaultGachaBoxSkyAssetId) {
        field.Name = "defaultGachaBoxSkyAssetId";
        field.Type = TType.String;
        field.ID = 301;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(DefaultGachaBoxSkyAssetId);
        oprot.WriteFieldEnd();
      }
      // The Stop field ends the struct. Read's loop breaks on it, so it must come after every
      // field.
      oprot.WriteFieldStop();
      // Closes the struct opened at the start of this method.
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Builds a one-line text of the fields in the order the properties are declared, not in ID
    /// order, so field 166 appears right after 160. Optional fields appear under the same
    /// conditions as in Write, so the text shows what Write would send for them.
    /// </summary>
    public override string ToString() {
      // Starts with the type name and an opening parenthesis. Each field then adds its own
      // comma-led label and value.
      StringBuilder __sb = new StringBuilder("Settings(");
      __sb.Append(", GoldCurrencyId: ");
      // Strings go in as they are. A null string appends nothing, leaving just the label.
      __sb.Append(GoldCurrencyId);
      __sb.Append(", StaminaCurrencyId: ");
      __sb.Append(StaminaCurrencyId);
      __sb.Append(", HardCurrencyId: ");
      __sb.Append(HardCurrencyId);
      __sb.Append(", XpStatId: ");
      __sb.Append(XpStatId);
      __sb.Append(", HonorPointsCurrencyId: ");
      __sb.Append(HonorPointsCurrencyId);
      __sb.Append(", AvailableRenamesCurrencyId: ");
      __sb.Append(AvailableRenamesCurrencyId);
      __sb.Append(", FriendHonorPoints: ");
      __sb.Append(FriendHonorPoints);
      __sb.Append(", StrangerHonorPoints: ");
      __sb.Append(StrangerHonorPoints);
      __sb.Append(", GuildHonorPoints: ");
      __sb.Append(GuildHonorPoints);
      __sb.Append(", HonorPointsPerFriendSlot: ");
      __sb.Append(HonorPointsPerFriendSlot);
      __sb.Append(", ChipDamage: ");
      __sb.Append(ChipDamage);
      __sb.Append(", GameBackgroundMusicId: ");
      __sb.Append(GameBackgroundMusicId);
      __sb.Append(", BattleLoseMusicId: ");
      __sb.Append(BattleLoseMusicId);
      __sb.Append(", BattleWinMusicId: ");
      __sb.Append(BattleWinMusicId);
      __sb.Append(", PlayerDisplayMaxLength: ");
      __sb.Append(PlayerDisplayMaxLength);
      __sb.Append(", PlayerDisplayAllowedCharacters: ");
      __sb.Append(PlayerDisplayAllowedCharacters);
      __sb.Append(", PlayerBioMaxLength: ");
      __sb.Append(PlayerBioMaxLength);
      __sb.Append(", HeroFusionCostMultiplier: ");
      // Doubles are formatted by StringBuilder.Append with the current culture, so for a value
      // such as 1.5 the decimal separator depends on that culture.
      __sb.Append(HeroFusionCostMultiplier);
      __sb.Append(", AwakeningInfoPopupId: ");
      __sb.Append(AwakeningInfoPopupId);
      __sb.Append(", RelicFusionCostMultiplier: ");
      __sb.Append(RelicFusionCostMultiplier);
      __sb.Append(", MaxRelics: ");
      __sb.Append(MaxRelics);
      __sb.Append(", CampaignWorldId: ");
      __sb.Append(CampaignWorldId);
      __sb.Append(", PollIntervalSeconds: ");
      __sb.Append(PollIntervalSeconds);
      __sb.Append(", GachaShowcaseRefreshIntervalSeconds: ");
      __sb.Append(GachaShowcaseRefreshIntervalSeconds);
      __sb.Append(", GachaShowcaseLevelToggleSeconds: ");
      __sb.Append(GachaShowcaseLevelToggleSeconds);
      __sb.Append(", GachaExpirationTextFadeIntervalSeconds: ");
      __sb.Append(GachaExpirationTextFadeIntervalSeconds);
      __sb.Append(", GachaExpirationTextFadeDurationSeconds: ");
      __sb.Append(GachaExpirationTextFadeDurationSeconds);
      __sb.Append(", MainMenuCarouselAutoScrollSeconds: ");
      __sb.Append(MainMenuCarouselAutoScrollSeconds);
      __sb.Append(", MaxGiftMessages: ");
      __sb.Append(MaxGiftMessages);
      __sb.Append(", MaxFriendInvites: ");
      __sb.Append(MaxFriendInvites);
      __sb.Append(", InvestedContinueVideoAdEnabled: ");
      // Bools print as True or False.
      __sb.Append(InvestedContinueVideoAdEnabled);
      __sb.Append(", InvestedContinueCurrencyAmount: ");
      __sb.Append(InvestedContinueCurrencyAmount);
      __sb.Append(", InvestedContinueCurrencyId: ");
      __sb.Append(InvestedContinueCurrencyId);
      __sb.Append(", IOSRatingsURL: ");
      __sb.Append(IOSRatingsURL);
      __sb.Append(", AndroidRatingsURL: ");
      __sb.Append(AndroidRatingsURL);
      __sb.Append(", ToastDuration: ");
      __sb.Append(ToastDuration);
      __sb.Append(", InAppToastDuration: ");
      __sb.Append(InAppToastDuration);
      __sb.Append(", QuestMapPScalerX: ");
      __sb.Append(QuestMapPScalerX);
      __sb.Append(", QuestMapPScalerY: ");
      __sb.Append(QuestMapPScalerY);
      __sb.Append(", QuestMapQScalerX: ");
      __sb.Append(QuestMapQScalerX);
      __sb.Append(", QuestMapQScalerY: ");
      __sb.Append(QuestMapQScalerY);
      __sb.Append(", QuestMapPathDots: ");
      // The list object itself is appended, which gives whatever its ToString returns rather than
      // a listing built here.
      __sb.Append(QuestMapPathDots);
      __sb.Append(", SocialRestingMinutes: ");
      __sb.Append(SocialRestingMinutes);
      // Field 131 appears only when its flag is raised, matching Write. An unset value is left
      // out, not shown as 0.
      if (__isset.socialAsleepMinutes) {
        __sb.Append(", SocialAsleepMinutes: ");
        __sb.Append(SocialAsleepMinutes);
      }
      __sb.Append(", SocialInactiveMinutes: ");
      __sb.Append(SocialInactiveMinutes);
      __sb.Append(", SocialMaxInactiveMinutes: ");
      __sb.Append(SocialMaxInactiveMinutes);
      __sb.Append(", SocialMaxInactiveDisplay: ");
      __sb.Append(SocialMaxInactiveDisplay);
      __sb.Append(", GuildMemberRestingMinutes: ");
      __sb.Append(GuildMemberRestingMinutes);
      __sb.Append(", PlayerHeroMaxInitial: ");
      __sb.Append(PlayerHeroMaxInitial);
      __sb.Append(", StaminaNotificationThreshold: ");
      __sb.Append(StaminaNotificationThreshold);
      __sb.Append(", SupportSocialLinkId: ");
      __sb.Append(SupportSocialLinkId);
      // NetworkErrorSocialLinkId comes right after SupportSocialLinkId, following the property
      // order rather than the ID order used by Write.
      __sb.Append(", NetworkErrorSocialLinkId: ");
      __sb.Append(NetworkErrorSocialLinkId);
      __sb.Append(", FacebookSocialLinkId: ");
      __sb.Append(FacebookSocialLinkId);
      __sb.Append(", TwitterSocialLinkId: ");
      __sb.Append(TwitterSocialLinkId);
      __sb.Append(", TermsOfServiceUrl: ");
      __sb.Append(TermsOfServiceUrl);
      __sb.Append(", PrivacyPolicyUrl: ");
      __sb.Append(PrivacyPolicyUrl);
      __sb.Append(", SoftwareLicensingUrl: ");
      __sb.Append(SoftwareLicensingUrl);
      __sb.Append(", StaminaRechargeValueSeconds: ");
      __sb.Append(StaminaRechargeValueSeconds);
      __sb.Append(", StaminaRechargeTimerSeconds: ");
      __sb.Append(StaminaRechargeTimerSeconds);
      __sb.Append(", HelperPositionBone: ");
      __sb.Append(HelperPositionBone);
      __sb.Append(", GachaPositionBone: ");
      __sb.Append(GachaPositionBone);
      __sb.Append(", GachaPositionMin: ");
      __sb.Append(GachaPositionMin);
      __sb.Append(", GachaPositionMax: ");
      __sb.Append(GachaPositionMax);
      __sb.Append(", HitParticleAffinityDisadvantage: ");
      __sb.Append(HitParticleAffinityDisadvantage);
      __sb.Append(", HitParticleChipDamage: ");
      __sb.Append(HitParticleChipDamage);
      __sb.Append(", HitParticleSkillMistarget: ");
      __sb.Append(HitParticleSkillMistarget);
      __sb.Append(", BattleDamageFormat: ");
      __sb.Append(BattleDamageFormat);
      __sb.Append(", MaxAnimateRaidBossAttacks: ");
      __sb.Append(MaxAnimateRaidBossAttacks);
      __sb.Append(", SkillinfoUseTapAndHold: ");
      __sb.Append(SkillinfoUseTapAndHold);
      __sb.Append(", LeaderboardGracePeriodSeconds: ");
      __sb.Append(LeaderboardGracePeriodSeconds);
      __sb.Append(", LeaderboardPageSize: ");
      __sb.Append(LeaderboardPageSize);
      __sb.Append(", LeaderboardOverlap: ");
      __sb.Append(LeaderboardOverlap);
      __sb.Append(", GuildLeaderboardInfoPopupId: ");
      __sb.Append(GuildLeaderboardInfoPopupId);
      __sb.Append(", IsGachaRestockable: ");
      __sb.Append(IsGachaRestockable);
      __sb.Append(", ProfileCampaignStarsWorldIds: ");
      // Same as the dots list: the list object is appended as is.
      __sb.Append(ProfileCampaignStarsWorldIds);
      __sb.Append(", GuildWarZoomTime: ");
      __sb.Append(GuildWarZoomTime);
      __sb.Append(", GuildWarZoomAmount: ");
      __sb.Append(GuildWarZoomAmount);
      __sb.Append(", DefenderSituationId: ");
      __sb.Append(DefenderSituationId);
      __sb.Append(", GearTargetAllIconAssetId: ");
      __sb.Append(GearTargetAllIconAssetId);
      __sb.Append(", WarnBelowTurn: ");
      __sb.Append(WarnBelowTurn);
      // Uses the same two conditions as Write does for field 300, so a null value is left out even
      // when its flag is raised.
      if (DefaultGachaBoxRevealFXAssetId != null && __isset.defaultGachaBoxRevealFXAssetId) {
        __sb.Append(", DefaultGachaBoxRevealFXAssetId: ");
        __sb.Append(DefaultGachaBoxRevealFXAssetId);
      }
      // Same two conditions for field 301.
      if (DefaultGachaBoxSkyAssetId != null && __isset.defaultGachaBoxSkyAssetId) {
        __sb.Append(", DefaultGachaBoxSkyAssetId: ");
        __sb.Append(DefaultGachaBoxSkyAssetId);
      }
      // Closing parenthesis. The text is returned with no trailing separator.
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
