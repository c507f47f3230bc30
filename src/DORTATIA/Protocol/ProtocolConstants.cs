/*
 * Request paths for the game's ordinary requests, sorted under section comments; each path begins
 * with a segment such as hero/, mission/, store/ or friend/. The section headings do not always
 * match that first segment, so go by the path string when tracing a request.
 */
namespace DORTATIA.Protocol {
    public static class ProtocolConstants {
        // == hero == //
        public const string GroupSellHeroUrl = "hero/groupsell";
        /// <summary>
        /// CraftCatalystUrl and SpinFortunesFavorUrl sit under the hero heading but use the
        /// catalyst/ and fortunesfavor/ prefixes.
        /// </summary>
        public const string CraftCatalystUrl = "catalyst/craft";
        public const string SpinFortunesFavorUrl = "fortunesfavor/spin";

        public const string FusionUrl = "hero/fuse";
        public const string EvolveUrl = "hero/evolve";

        public const string AwakenUrl = "hero/awaken";
        /// <summary>
        /// The mission paths start, continue, end and raidticket, and team/equip after them, also
        /// sit under the hero heading.
        /// </summary>
        public const string StartMissionUrl = "mission/start";
        public const string ContinueMissionUrl = "mission/continue";
        public const string EndMissionUrl = "mission/end";
        public const string RaidTicketMissionUrl = "mission/raidticket";
        public const string EquipTeamsUrl = "team/equip";
        // == stranger == //
        public const string FetchStrangersUrl = "strangers/fetch";
        // == iap == //
        public const string PurchaseItemUrl = "iap/purchase";
        /// <summary>
        /// ClaimPurchasedItemUrl pairs with PurchaseItemUrl, both under iap/.
        /// </summary>
        public const string ClaimPurchasedItemUrl = "iap/claim";
        // == store == //
        public const string PurchaseIAPOfferUrl = "store/iap";
        /// <summary>
        /// Store purchases have their own paths apart from iap/: store/iap for IAP offers,
        /// store/purchase and store/buyoffer for other offers, and store/buyofferiap.
        /// </summary>
        public const string PurchaseOfferUrl = "store/purchase";
        public const string RestockStoreUrl = "store/restock";
        public const string SkipLootBoxUrl = "store/skiplootbox";
        public const string StoreBuyOfferUrl = "store/buyoffer";
        public const string StoreBuyOfferIAPUrl = "store/buyofferiap";
        // == friend == //
        public const string InviteFriendUrl = "friend/invite";
        public const string AcceptFriendUrl = "friend/accept";
        public const string RejectFriendUrl = "friend/reject";
        public const string RejectAllFriendsUrl = "friend/rejectall";
        /// <summary>
        /// ThankFriendUrl, further down under its own heading, also uses the friend/ prefix.
        /// </summary>
        public const string RemoveFriendUrl = "friend/remove";
        // == inbox == //
        public const string ClaimInboxMessageUrl = "inbox/claim";
        public const string ClaimAllInboxMessagesUrl = "inbox/claimall";
        /// <summary>
        /// The inbox group holds single, claim-all and campaign claims, all under inbox/.
        /// </summary>
        public const string ClaimInboxCampaignUrl = "inbox/claiminboxcampaign";
        // == poll == //
        public const string PollUrl = "socialdata/poll";
        // == sociallinks == //
        public const string ClaimSocialLinkUrl = "sociallinks/claim";
        // == player display == //
        public const string PlayerDisplayChangeUrl = "playerdisplay/change";
        public const string PlayerDisplaySuggestUrl = "playerdisplay/suggest";
        /// <summary>
        /// SearchPlayerUrl shares the playerdisplay/ prefix with change and suggest.
        /// </summary>
        public const string SearchPlayerUrl = "playerdisplay/search";
        // == device == //
        public const string RegisterDeviceUrl = "device/register";
        // == tutorials == //
        public const string ShownHintUrl = "tutorial/shownhint";
        // == upgrades == //
        public const string UpgradeHeroMaxUrl = "upgrades/heromax";
        // == thank friend == //
        public const string ThankFriendUrl = "friend/thank";
        // == ally mission == //
        public const string StartAllyMissionUrl = "allymission/start";
        public const string ClaimAllyMissionUrl = "allymission/claim";
        // == popup messages == //
        public const string ShownPopupMessageUrl = "popupmessage/shown";
        // == gifts == //
        public const string SendGiftsUrl = "gifts/send";
        /// <summary>
        /// Automatic sending has its own path, gifts/automaticsend, next to gifts/send.
        /// </summary>
        public const string AutomaticSendGiftsUrl = "gifts/automaticsend";
        // == profile == //
        public const string ProfileEditUrl = "profile/edit";
        public const string ProfileFetchRequestUrl = "profile/fetch";
        // == relic == //
        public const string RelicFusionUrl = "relic/fuse";
        // == group sell == //
        public const string GroupSellRelicUrl = "relic/groupsell";
        /// <summary>
        /// Relic group selling uses relic/ and scroll group selling uses scroll/, while
        /// GroupSellHeroUrl at the top uses hero/.
        /// </summary>
        public const string GroupSellScrollUrl = "scroll/groupsell";
        /// <summary>
        /// The forge paths craft and craftall sit under the group sell heading but use the forge/
        /// prefix.
        /// </summary>
        public const string ForgeCraftUrl = "forge/craft";
        public const string ForgeCraftAllUrl = "forge/craftall";
        // == crate == //
        public const string CrateRedeemUrl = "crate/redeem";
    }
}
