using DORTATIA.Config;

/// <summary>
/// The team and card screens' shared texts, each with its localization key and default.
/// </summary>
public static class LocalizedCardStrings
{
    /// <summary>
    /// The key, not the field name, identifies each string, so changing a key makes it a different
    /// string to translate.
    /// </summary>
    public static LocalizedString EDIT_TEAM = LocalizedString.Create("EDIT_TEAM", "EDIT TEAM");
    public static LocalizedString ENEMY_SKILLS = LocalizedString.Create("ENEMY_SKILLS", "ENEMY SKILLS");
    public static LocalizedString LEADER_SKILLS = LocalizedString.Create("LEADER_SKILLS", "LEADER SKILLS");
    /// <summary>
    /// N0 groups thousands and shows no decimals, so 12345 reads POWER 12,345 with English
    /// formatting.
    /// </summary>
    public static LocalizedString POWER_FORMAT = LocalizedString.Create("POWER_FORMAT", "POWER {0:N0}");
    public static LocalizedString RELICS = LocalizedString.Create("RELICS", "RELICS");
    public static LocalizedString SCROLLS = LocalizedString.Create("SCROLLS", "SCROLLS");
    public static LocalizedString TEAM_DISPLAY_FORMAT = LocalizedString.Create("TEAM_DISPLAY_FORMAT", "TEAM {0}");
    public static LocalizedString TEAM_INTEL = LocalizedString.Create("TEAM_INTEL", "TEAM INTEL");
    public static LocalizedString TEAM_RENAME_HEADER = LocalizedString.Create("TEAM_RENAME_HEADER", "RENAME TEAM");
    public static LocalizedString TEAM_RENAME_PLACEHOLDER = LocalizedString.Create("TEAM_RENAME_PLACEHOLDER", "Enter a team name");
    public static LocalizedString TEAM_STATS = LocalizedString.Create("TEAM_STATS", "TEAM STATS");
}
