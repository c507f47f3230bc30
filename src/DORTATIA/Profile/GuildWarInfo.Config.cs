using DORTATIA.Config;

namespace DORTATIA.Profile
{
  /// <summary>
  /// A guild war's link to its configured activity.
  /// </summary>
  public partial class GuildWarInfo
  {
    /// <summary>
    /// The config activity of this war (by ActivityId); the activity must be configured.
    /// </summary>
    public GuildWarActivity ConfigActivity {
      get {
        return ConfigManager.Data.GuildWarActivities[ActivityId];
      }
    }
  }
}
