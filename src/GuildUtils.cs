/*
 * Decides how guild member buttons (promote, demote, kick, make leader) appear to a viewer. The
 * result depends on the viewer's member type, the target's type and the GuildSettings in config.
 * Only the leader and co-leader types ever get a visible button; everyone else gets Hide.
 * sortedMemberTypes is read so that its last entry is the lowest rank, and index arithmetic on it
 * expresses "one step below co-leader" or "lowest rank".
 */
using System.Collections.Generic;
using System;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Profile;

public class GuildUtils
{
    public enum ButtonState
    {
        Show, ShowDarkened, Hide
    }

    public static GuildUtils.ButtonState PromoteButtonState(
            GuildMemberType yourType,
            GuildMemberType memberType,
            List<GuildMemberType> sortedMemberTypes
        )
    {
        GuildSettings gs = ConfigManager.Data.GuildSettings;
        GuildUtils.ButtonState result = GuildUtils.ButtonState.Hide;
        // -1 when the type is absent from the list.
        int memberIndex = sortedMemberTypes.IndexOf(memberType);

        // A leader may promote any target except a co-leader, whose promotion is darkened.
        if (yourType == gs.GuildLeaderType)
        {
            if (memberType == gs.GuildCoLeaderType)
            {
                result = GuildUtils.ButtonState.ShowDarkened;
            }
            else
            {
                result = GuildUtils.ButtonState.Show;
            }
        }
        else if (yourType == gs.GuildCoLeaderType)
        {
            // A co-leader cannot promote to or above its own rank, so leader and co-leader targets
            // and the type directly below co-leader are darkened. Example: with co-leader at index
            // 1, a type at index 2 gives 2 - 1 == 1 and is darkened, while one at index 3 is
            // shown.
            int coLeaderIndex = sortedMemberTypes.IndexOf(gs.GuildCoLeaderType);

            if ((memberType == gs.GuildLeaderType) ||
                (memberType == gs.GuildCoLeaderType) ||
                ((memberIndex - 1) == coLeaderIndex))
            {
                result = GuildUtils.ButtonState.ShowDarkened;
            }
            else
            {
                result = GuildUtils.ButtonState.Show;
            }
        }

        return result;
    }

    //-------------------------------------------------------------
    public static GuildUtils.ButtonState DemoteButtonState(
            GuildMemberType yourType,
            GuildMemberType memberType,
            List<GuildMemberType> sortedMemberTypes
        )
    {
        var gs = ConfigManager.Data.GuildSettings;
        var result = GuildUtils.ButtonState.Hide;
        var memberIndex = sortedMemberTypes.IndexOf(memberType);

        if (yourType == gs.GuildLeaderType)
        {
            // The last list entry is the lowest rank, so a target there has no lower type to move
            // to.
            if (memberIndex == sortedMemberTypes.Count - 1)
            {
                result = GuildUtils.ButtonState.ShowDarkened;
            }
            else
            {
                result = GuildUtils.ButtonState.Show;
            }
        }
        else if (yourType == gs.GuildCoLeaderType)
        {
            // Example with four types: index 3 gives 3 + 1 == 4 == Count, so the lowest type is
            // darkened, as are leader and co-leader targets.
            if ((memberType == gs.GuildLeaderType) ||
                (memberType == gs.GuildCoLeaderType) ||
                ((memberIndex + 1) == sortedMemberTypes.Count))
            {
                result = GuildUtils.ButtonState.ShowDarkened;
            }
            else
            {
                result = GuildUtils.ButtonState.Show;
            }
        }

        return result;
    }

    //-------------------------------------------------------------
    public static GuildUtils.ButtonState KickButtonState(
            GuildMemberType yourType,
            GuildMemberType memberType,
            List<GuildMemberType> sortedMemberTypes
        )
    {
        var gs = ConfigManager.Data.GuildSettings;
        var result = GuildUtils.ButtonState.Hide;

        // A leader can kick any target type; a co-leader is darkened against leaders and
        // co-leaders.
        if (yourType == gs.GuildLeaderType)
        {
            result = GuildUtils.ButtonState.Show;
        }
        else if (yourType == gs.GuildCoLeaderType)
        {
            if ((memberType == gs.GuildLeaderType) ||
                (memberType == gs.GuildCoLeaderType))
            {
                result = GuildUtils.ButtonState.ShowDarkened;
            }
            else
            {
                result = GuildUtils.ButtonState.Show;
            }
        }

        return result;
    }

    //-------------------------------------------------------------
    public static GuildUtils.ButtonState MakeLeaderButtonState(
            GuildMemberType yourType,
            GuildMemberType memberType,
            List<GuildMemberType> sortedMemberTypes,
            int memberRank
        )
    {
        var gs = ConfigManager.Data.GuildSettings;

        if (yourType == gs.GuildLeaderType)
        {
            // currently always 'Show', but this would need to change if leader rank were not 0.
            // The parnthetical is to account for index vs rank difference.
            if ((memberRank + 1) >= gs.CreateRank)
            {
                return GuildUtils.ButtonState.Show;
            }
            else
            {
                return GuildUtils.ButtonState.ShowDarkened;
            }
        }

        return GuildUtils.ButtonState.Hide;
    }
}
