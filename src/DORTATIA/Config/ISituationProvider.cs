using System.Collections.Generic;

namespace DORTATIA.Config {
    /// <summary>
    /// Provider of situation ids for use as ids when creating PvpInfos.
    /// </summary>
    public interface ISituationProvider {
        /// <summary>
        /// Returns IEnumerable, so an implementation may yield ids lazily.
        /// </summary>
        IEnumerable<string> GetAttackerSituationIds();
        IEnumerable<string> GetDefenderSituationIds();
    }
}
