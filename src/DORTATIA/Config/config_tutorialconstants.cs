/*
 * Names each tutorial step as a string constant whose value is the same as its identifier, grouped
 * by feature prefix. Steps within a group are numbered in order, and each group closes with an id
 * ending in "_end". The static constructor fills EditorTutorialIds with every numbered step id and
 * none of the "_end" ids, for 33 entries. Callers can read the constants without that list being
 * built; the list exists only once the constructor has run.
 */
using System.Collections.Generic;

namespace DORTATIA.Config {
  // shared tutorial constants

  public static class Config_TutorialConstants {
    /// <summary>
    /// Because each value equals its name, an id stored as text in data can be matched against
    /// these constants by plain string comparison.
    /// </summary>
    public const string main_1_battle1 = "main_1_battle1";
    public const string main_2_battle2 = "main_2_battle2";
    public const string main_3_battle3 = "main_3_battle3";
    public const string main_4_battle4 = "main_4_battle4";
    public const string main_end = "main_end";

    public const string gacha_1_open = "gacha_1_open";
    public const string gacha_2_leader = "gacha_2_leader";
    public const string gacha_end = "gacha_end";

    public const string name_1_wait = "name_1_wait";
    public const string name_2_prompt = "name_2_prompt";
    public const string name_3_continue = "name_3_continue";
    public const string name_end = "name_end";

    public const string ratings_1_wait = "ratings_1_wait";
    public const string ratings_2_prompt = "ratings_2_prompt";
    public const string ratings_end = "ratings_end";

    public const string notification_1_wait = "notification_1_wait";
    public const string notification_2_prompt = "notification_2_prompt";
    /// <summary>
    /// This end id is spelled notifcation_end in both identifier and value, so any string lookup
    /// must use exactly that spelling to match it.
    /// </summary>
    public const string notifcation_end = "notifcation_end";
    
    public const string fusion_1_upgrade = "fusion_1_upgrade";
    public const string fusion_2_fortune = "fusion_2_fortune";
    public const string fusion_end = "fusion_end";

    /// <summary>
    /// From here most groups have a single "_1_" step followed by their "_end" id.
    /// </summary>
    public const string team_1_hint = "team_1_hint";
    public const string team_end = "team_end";

    public const string allies_1_hint = "allies_1_hint";
    public const string allies_end = "allies_end";
    
    public const string alliesSearch_1_hint = "alliesSearch_1_hint";
    public const string alliesSearch_end = "alliesSearch_end";
    
    public const string alliesInvite_1_hint = "alliesInvite_1_hint";
    public const string alliesInvite_end = "alliesInvite_end";

    public const string inboxMessages_1_hint = "inboxMessages_1_hint";
    public const string inboxMessages_end = "inboxMessages_end";
    
    public const string inboxFriends_1_hint = "inboxFriends_1_hint";
    public const string inboxFriends_end = "inboxFriends_end";
    
    public const string book_1_hint = "book_1_hint";
    public const string book_end = "book_end";
    
    public const string catalyst_1_hint = "catalyst_1_hint";
    public const string catalyst_end = "catalyst_end";
    
    public const string catalystDetails_1_hint = "catalystDetails_1_hint";
    public const string catalystDetails_end = "catalystDetails_end";

    public const string evolve_1_hint = "evolve_1_hint";
    public const string evolve_end = "evolve_end";
    
    public const string awaken_1_hint = "awaken_1_hint";
    public const string awaken_end = "awaken_end";

    public const string addfriend_1_wait = "addfriend_1_wait";
    public const string addfriend_end = "addfriend_end";

    public const string herodetails_1_wait = "herodetails_1_wait";
    public const string herodetails_2_highlight = "herodetails_2_highlight";
    public const string herodetails_end = "herodetails_end";

    public const string linkaccount_1_wait = "linkaccount_1_wait";
    public const string linkaccount_2_prompt = "linkaccount_2_prompt";
    public const string linkaccount_end = "linkaccount_end";
    
    public const string guild_1_wait = "guild_1_wait";
    public const string guild_2_highlight = "guild_2_highlight";
    public const string guild_end = "guild_end";
    
    // editor maintained list of tutorials
    public static List<string> EditorTutorialIds;

    /// <summary>
    /// The runtime runs this static constructor once, before EditorTutorialIds is first read.
    /// Reading a const field is resolved at compile time and does not trigger it. The list is
    /// public and mutable, so entries added or removed elsewhere affect every later reader.
    /// </summary>
    static Config_TutorialConstants() {
      EditorTutorialIds = new List<string>();
      // Only numbered steps are added. Checking a group's "_end" id against this list therefore
      // finds no match.
      EditorTutorialIds.Add(main_1_battle1);
      EditorTutorialIds.Add(main_2_battle2);
      EditorTutorialIds.Add(main_3_battle3);
      EditorTutorialIds.Add(main_4_battle4);

      EditorTutorialIds.Add(gacha_1_open);
      EditorTutorialIds.Add(gacha_2_leader);

      EditorTutorialIds.Add(name_1_wait);
      EditorTutorialIds.Add(name_2_prompt);
      EditorTutorialIds.Add(name_3_continue);

      EditorTutorialIds.Add(ratings_1_wait);
      EditorTutorialIds.Add(ratings_2_prompt);

      EditorTutorialIds.Add(notification_1_wait);
      EditorTutorialIds.Add(notification_2_prompt);
      
      EditorTutorialIds.Add(fusion_1_upgrade);
      EditorTutorialIds.Add(fusion_2_fortune);
      
      // The herodetails steps go in ahead of the team and other hint steps, so list order does not
      // follow declaration order. Code that walks the list sees herodetails_1_wait as the 16th
      // entry.
      EditorTutorialIds.Add(herodetails_1_wait);
      EditorTutorialIds.Add(herodetails_2_highlight);

      // The eleven single-step hint tutorials are added in one run, in the same order in which
      // they are declared.
      EditorTutorialIds.Add(team_1_hint);
      EditorTutorialIds.Add(allies_1_hint);
      EditorTutorialIds.Add(alliesSearch_1_hint);
      EditorTutorialIds.Add(alliesInvite_1_hint);
      EditorTutorialIds.Add(inboxMessages_1_hint);
      EditorTutorialIds.Add(inboxFriends_1_hint);
      EditorTutorialIds.Add(book_1_hint);
      EditorTutorialIds.Add(catalyst_1_hint);
      EditorTutorialIds.Add(catalystDetails_1_hint);
      EditorTutorialIds.Add(evolve_1_hint);
      EditorTutorialIds.Add(awaken_1_hint);

      EditorTutorialIds.Add(addfriend_1_wait);

      EditorTutorialIds.Add(linkaccount_1_wait);
      EditorTutorialIds.Add(linkaccount_2_prompt);

      EditorTutorialIds.Add(guild_1_wait);
      EditorTutorialIds.Add(guild_2_highlight);
    }
  }
}
