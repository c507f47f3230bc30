/*
 * Keeps the single client-side Player and merges partial profile updates into it. ApplyUpdate
 * copies each non-null section of the incoming Player over the stored one, so a null section means
 * unchanged. Along the way it notifies the crafting cache, teams, test buckets, offers and popup
 * blacklist of what changed. It then re-binds the whole merged profile to the current config
 * through SetupProfile, which also sets up raid bosses and PvP opponents. Last it compares the
 * update with snapshots kept from earlier updates, reports tutorial, leaderboard, currency and
 * guild size changes to analytics, and stores the new snapshots.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORTATIA.Config;
using DORTATIA.Profile;
using UnityEngine;

public class ProfileManager : Singleton<ProfileManager> {
	/// <summary>
	/// Static and null until the first ApplyUpdate creates it.
	/// </summary>
	public static Player Player { get; private set; }
	/// <summary>
	/// Snapshots from earlier updates, used only by the analytics comparisons at the end of
	/// ApplyUpdate.
	/// </summary>
	List<string> lastTutorialStates = new List<string>();
	Dictionary<string, int> lastLeaderboardPlacements = new Dictionary<string, int>();
	Dictionary<string, long> lastCurrencyAmounts = new Dictionary<string, long>();
	Dictionary<string, int> lastGuildMemberCounts = new Dictionary<string, int>();
	public CraftingCache craftingCache = new CraftingCache();

	public void ApplyUpdate( Player newPlayer ) {
		// Bit mask of changed crafting inputs: 1 currencies, 2 catalysts, 4 heroes, 8 relics, 16
		// scrolls, 32 completed recipes. An update carrying currencies and heroes gives 1 | 4 = 5.
		int updatedCrafting = 0;
		if( Player == null ) {
			Player = new Player();
		}
		if( newPlayer.BasicInfo != null ) {
			Player.BasicInfo = newPlayer.BasicInfo;
		}
		if( newPlayer.Catalysts != null ) {
			Player.Catalysts = newPlayer.Catalysts;
			updatedCrafting = updatedCrafting | 2;
		}
		if( newPlayer.Crates != null ) {
			Player.Crates = newPlayer.Crates;
		}
		if( newPlayer.Currencies != null ) {
			Player.Currencies = newPlayer.Currencies;
			updatedCrafting = updatedCrafting | 1;
		}
		if( newPlayer.HeroHistories != null ) {
			Player.HeroHistories = newPlayer.HeroHistories;
		}
		if( newPlayer.CompletedMissionMoves != null ) {
			Player.CompletedMissionMoves = newPlayer.CompletedMissionMoves;
		}
		if( newPlayer.HighestCompletedMissionIds != null ) {
			Player.HighestCompletedMissionIds = newPlayer.HighestCompletedMissionIds;
		}
		if( newPlayer.Friends != null ) {
			Player.Friends = newPlayer.Friends;
		}
		if( newPlayer.FriendRequests != null ) {
			Player.FriendRequests = newPlayer.FriendRequests;
		}
		// Heroes and relics go through the Player's own setup methods rather than plain
		// assignment.
		if( newPlayer.Heroes != null ) {
			Player.SetupHeroes( newPlayer.Heroes );
			updatedCrafting = updatedCrafting | 4;
		}
		if( newPlayer.Relics != null ) {
			Player.SetupRelics( newPlayer.Relics );
			updatedCrafting = updatedCrafting | 8;
		}
		if( newPlayer.Scrolls != null ) {
			Player.Scrolls = newPlayer.Scrolls;
			updatedCrafting = updatedCrafting | 16;
		}
		if( newPlayer.CompletedCraftingRecipeIds != null ) {
			Player.CompletedCraftingRecipeIds = newPlayer.CompletedCraftingRecipeIds;
			updatedCrafting = updatedCrafting | 32;
		}
		if( newPlayer.Leaderboards != null ) {
			Player.Leaderboards = newPlayer.Leaderboards;
		}
		if( newPlayer.ProvisionalLeaderboardPlacements != null ) {
			Player.ProvisionalLeaderboardPlacements = newPlayer.ProvisionalLeaderboardPlacements;
		}
		if( newPlayer.Stats != null ) {
			Player.Stats = newPlayer.Stats;
		}
		if( newPlayer.VipInfo != null ) {
			Player.VipInfo = newPlayer.VipInfo;
		}
		if( newPlayer.HeroMaxUpgrade != null ) {
			Player.HeroMaxUpgrade = newPlayer.HeroMaxUpgrade;
		}
		if( newPlayer.SocialStats != null ) {
			Player.SocialStats = newPlayer.SocialStats;
		}
		if( newPlayer.Teams != null ) {
			Player.Teams = newPlayer.Teams;
			// The team util is handed the incoming list, which is the same list now stored on
			// Player.
			TeamUtil.instance.updateTeams( newPlayer.Teams );
		}
		if( newPlayer.InboxMessages != null ) {
			Player.InboxMessages = newPlayer.InboxMessages;
		}
		if( newPlayer.InboxGuildInvites != null ) {
			Player.InboxGuildInvites = newPlayer.InboxGuildInvites;
		}
		if( newPlayer.ClaimedSocialLinks != null ) {
			Player.ClaimedSocialLinks = newPlayer.ClaimedSocialLinks;
		}
		if( newPlayer.FriendLastTakenTimes != null ) {
			Player.FriendLastTakenTimes = newPlayer.FriendLastTakenTimes;
		}
		if( newPlayer.FriendLastRBShareTimes != null ) {
			Player.FriendLastRBShareTimes = newPlayer.FriendLastRBShareTimes;
		}
		if( newPlayer.TutorialStates != null ) {
			Player.TutorialStates = newPlayer.TutorialStates;
		}
		if( newPlayer.MissionStartTime != null ) {
			Player.MissionStartTime = newPlayer.MissionStartTime;
		}
		if( newPlayer.LootBoxes != null ) {
			Player.LootBoxes = newPlayer.LootBoxes;
		}
		if( newPlayer.CardOffersPurchased != null ) {
			Player.CardOffersPurchased = newPlayer.CardOffersPurchased;
			// Both offer sections call OffersUpdated(true), so an update carrying both calls it
			// twice.
			Player.OffersUpdated( true );
		}
		if( newPlayer.GachaOffersPurchased != null ) {
			Player.GachaOffersPurchased = newPlayer.GachaOffersPurchased;
			Player.OffersUpdated( true );
		}
		if( newPlayer.TestBuckets != null ) {
			Player.TestBuckets = newPlayer.TestBuckets;
			ConfigManager.instance.UpdateTestBuckets( Player.TestBuckets );
		}
		if( newPlayer.AllyMissions != null ) {
			Player.AllyMissions = newPlayer.AllyMissions;
		}
		if( newPlayer.Preferences != null ) {
			Player.Preferences = newPlayer.Preferences;
		}
		if( newPlayer.PopupMessagesBlacklist != null ) {
			Player.PopupMessagesBlacklist = newPlayer.PopupMessagesBlacklist;
			PopupMessagesManager.instance.SetBlacklistNeedsUpdate();
		}
		if( newPlayer.MainMenuBannersBlacklist != null ) {
			Player.MainMenuBannersBlacklist = newPlayer.MainMenuBannersBlacklist;
		}
		if( newPlayer.Bio != null ) {
			Player.Bio = newPlayer.Bio;
		}
		if( newPlayer.RecurringProducts != null ) {
			Player.RecurringProducts = newPlayer.RecurringProducts;
		}
		if( newPlayer.Gifts != null ) {
			Player.Gifts = newPlayer.Gifts;
		}
		if( newPlayer.RaidBosses != null ) {
			Player.RaidBosses = newPlayer.RaidBosses;
		}
		if( newPlayer.GuildBasicInfo != null ) {
			// This is server side garbage work around for now
			if( newPlayer.GuildBasicInfo.GuildId.Equals( "noguild" ) ) {
				Player.GuildBasicInfo = null;
			} else {
				Player.GuildBasicInfo = newPlayer.GuildBasicInfo;
			}
		}
		if( newPlayer.GuildInfo != null ) {
			// This is server side garbage work around for now
			if( newPlayer.GuildInfo.GuildId.Equals( "noguild" ) ) {
				Player.GuildInfo = null;
			} else {
				Player.GuildInfo = newPlayer.GuildInfo;
			}
		}
		if( newPlayer.InboxGuildApplications != null ) {
			Player.InboxGuildApplications = newPlayer.InboxGuildApplications;
		}
		if( newPlayer.GuildMembers != null ) {
			Player.GuildMembers = newPlayer.GuildMembers;
		}
		if( newPlayer.GuildBadgingWhileOffline != null ) {
			Player.GuildBadgingWhileOffline = newPlayer.GuildBadgingWhileOffline;
		}
		if( newPlayer.GuildWars != null ) {
			Player.GuildWars = newPlayer.GuildWars;
		}
		if( newPlayer.GuildWarDefenderTeamInfo != null ) {
			Player.GuildWarDefenderTeamInfo = newPlayer.GuildWarDefenderTeamInfo;
		}
		if( newPlayer.PvpDefenderTeamInfo != null ) {
			Player.PvpDefenderTeamInfo = newPlayer.PvpDefenderTeamInfo;
		}
		if( newPlayer.SocialPollTags != null ) {
			Player.SocialPollTags = newPlayer.SocialPollTags;
		}
		if( newPlayer.InboxCampaignClaims != null ) {
			Player.InboxCampaignClaims = newPlayer.InboxCampaignClaims;
		}
		// Called on every update whether or not guild chat arrived; Player decides what to take
		// from newPlayer.
		Player.UpdateGuildChatMessages( newPlayer );
		if( newPlayer.PvpActivityInfos != null ) {
			Player.PvpActivityInfos = newPlayer.PvpActivityInfos;
		}
		if( newPlayer.PvpRevengeInfos != null ) {
			Player.PvpRevengeInfos = newPlayer.PvpRevengeInfos;
		}
		// Stamped on every update, even when no revenge infos arrived.
		var now = ServerTimeManager.instance.GetUTC();
		Player.pvpRevengeTargetsLastUpdated = now;

		// Runs after all sections are merged and is called even when the mask is 0.
		craftingCache.UpdateWithProfileFlags( updatedCrafting );
		// Works on the merged Player rather than the update, so every section, changed or not, is
		// bound to the config again.
		SetupProfile( ConfigManager.Data, Player );

		if( newPlayer.TutorialStates != null ) {
			// Reports each state from the previous snapshot that no longer appears in the new
			// list. On the first update the snapshot is empty, so nothing is reported. The
			// snapshot then holds the incoming list itself, the same list now on Player.
			foreach( var state in lastTutorialStates ) {
				if( !newPlayer.TutorialStates.Contains( state ) ) {
					Analytics.instance.TutorialStep( state );
				}
			}
			lastTutorialStates = newPlayer.TutorialStates;
		}

		if( newPlayer.Leaderboards != null ) {
			// A lower placement number counts as a move up, so a placement going from 12 to 7 is
			// reported. A board seen for the first time is only recorded, and boards missing from
			// this update drop out of the snapshot.
			var newLastLeaderboardPlacements = new Dictionary<string, int>();
			foreach( var pair in newPlayer.Leaderboards ) {
				if( lastLeaderboardPlacements.ContainsKey( pair.Key ) && pair.Value.YourPlacement < lastLeaderboardPlacements[pair.Key] ) {
					Analytics.instance.ChangeLeaderboardUp( pair.Value, lastLeaderboardPlacements[pair.Key], pair.Value.YourPlacement );
				}
				newLastLeaderboardPlacements[pair.Key] = pair.Value.YourPlacement;
			}
			lastLeaderboardPlacements = newLastLeaderboardPlacements;
		}

		if( newPlayer.Currencies != null ) {
			// Any change in amount, up or down, is reported. The comparison is keyed by the
			// dictionary key, but the report uses the currency's config id. New keys are only
			// recorded.
			Dictionary<string, long> newLastCurrencyAmounts = new Dictionary<string, long>();
			foreach( var pair in newPlayer.Currencies ) {
				if( lastCurrencyAmounts.ContainsKey( pair.Key ) && lastCurrencyAmounts[pair.Key] != pair.Value.Amount ) {
					Analytics.instance.ChangeCurrencyAmount( pair.Value.ConfigCurrencyId, lastCurrencyAmounts[pair.Key], pair.Value.Amount );
				}
				newLastCurrencyAmounts[pair.Key] = pair.Value.Amount;
			}
			lastCurrencyAmounts = newLastCurrencyAmounts;
		}

		if( newPlayer.GuildInfo != null ) {
			// Counts are kept per guild id and never cleared, so returning to an earlier guild
			// compares with its last known count. This reads newPlayer.GuildInfo, so a "noguild"
			// id is tracked here too.
			var guildId = newPlayer.GuildInfo.GuildId;
			if( lastGuildMemberCounts.ContainsKey( guildId ) && lastGuildMemberCounts[guildId] != newPlayer.GuildInfo.MemberCount ) {
				Analytics.instance.GuildMemberCountChange( newPlayer.GuildInfo, lastGuildMemberCounts[guildId], newPlayer.GuildInfo.MemberCount );
			}
			lastGuildMemberCounts[guildId] = newPlayer.GuildInfo.MemberCount;
		}
	}

	/// <summary>
	/// Binds heroes, currencies, relics, friends' leader heroes, defender teams, raid bosses and PvP
	/// opponents to the given config data.
	/// </summary>
	void SetupProfile( Data data, Player player ) {
		// Each block checks for null because the Player may not have received that section yet.
		if( player.Heroes != null ) {
			foreach( var hero in player.Heroes.Values ) {
				hero.Setup( data );
			}
		}
		if( player.Currencies != null ) {
			foreach( var currency in player.Currencies.Values ) {
				currency.Setup( data );
			}
		}
		if( player.Relics != null ) {
			foreach( var relic in player.Relics.Values ) {
				relic.Setup( data );
			}
		}
		if( player.Friends != null ) {
			foreach( var friend in player.Friends.Values ) {
				if( friend.ProfileHero != null ) {
					friend.ProfileHero.Setup( data );
				}
			}
		}
		if( player.GuildWarDefenderTeamInfo != null ) {
			player.GuildWarDefenderTeamInfo.Setup( data );
		}
		if( player.PvpDefenderTeamInfo != null ) {
			player.PvpDefenderTeamInfo.Setup( data );
		}

		// Runs after heroes and currencies are bound. OffersUpdated gets false here, unlike the
		// true passed when offer sections arrive.
		player.UpdateNewHeroesCount();
		player.OffersUpdated( false );

		SetupRaidBosses( data, player );
		SetupPvpOpponents( data, player );
	}

	/// <summary>
	/// Every boss gets the same timestamp. Because this runs over the merged profile, the
	/// timestamps reset on every update, not only when bosses arrive. The last striker's hero is
	/// linked to its config, for the card the list shows it on.
	/// </summary>
	void SetupRaidBosses( Data data, Player player ) {
		if( player.RaidBosses != null ) {
			var nowTime = ServerTimeManager.instance.GetUTC();
			player.raidBossesLastUpdated = nowTime;
			foreach( var raidBoss in player.RaidBosses ) {
				raidBoss.lastUpdated = nowTime;
				if( raidBoss.LastStrikeGamer != null && raidBoss.LastStrikeGamer.ProfileHero != null ) {
					raidBoss.LastStrikeGamer.ProfileHero.Setup( data );
				}
			}
		}
	}

	/// <summary>
	/// Tower opponents come from the activity infos and revenge opponents from each revenge target.
	/// Both look up their activity config in data.PvpActivities by the info's ActivityId. Because
	/// this runs on every update, each opponent's derived lists and power are rebuilt each time.
	/// </summary>
	void SetupPvpOpponents( Data data, Player player ) {
		if( player.PvpActivityInfos != null ) {
			foreach( var info in player.PvpActivityInfos.Values ) {
				if( info.Opponent != null ) {
					info.Opponent.Setup( data, data.PvpActivities[info.ActivityId], PvpOpponentType.Tower );
				}
			}
		}

		if( player.PvpRevengeInfos != null ) {
			foreach( var info in player.PvpRevengeInfos.Values ) {
				foreach( var target in info.RevengeTargets ) {
					target.Opponent.Setup( data, data.PvpActivities[info.ActivityId], PvpOpponentType.Revenge );
				}
			}
		}
	}
}
