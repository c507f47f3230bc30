/*
 * Exposes a PvP activity's left and right icon names for defender and attacker, and a list of
 * situation ids for each side.
 */
using System.Collections.Generic;

namespace DORTATIA.Config {
    public interface IPvpActivity {
        string DefenderIconLeft { get; }
        string DefenderIconRight { get; }

        string AttackerIconLeft { get; }
        string AttackerIconRight { get; }

        List<string> DefenderSituationIds { get; }
        List<string> AttackerSituationIds { get; }
    }
}
