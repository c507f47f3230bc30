/*
 * Orders revenge targets by expiry time, earliest first. Objects that are not targets count as
 * null and sort before targets. Two targets with the same RevengeTargetId compare as equal
 * whatever their expiry, so the same target with a changed expiry is treated as the same item.
 */
using System;
using System.Collections.Generic;
using DORTATIA.Config;
using DORTATIA.Profile;

public class PvpTargetComparer : IComparer<object>
{
    public PvpTargetComparer() { }

    public int Compare(object object1, object object2)
    {
        var target1 = object1 as PvpRevengeTarget;
        var target2 = object2 as PvpRevengeTarget;

        var null1 = object.ReferenceEquals(target1, null);
        var null2 = object.ReferenceEquals(target2, null);
        // If both are null the result is 0; otherwise the null side sorts first.
        if (null1 || null2)
        {
            if (null1 && null2)
            {
                return 0;
            }
            else if (null1)
            {
                return -1;
            }
            else
            {
                return 1;
            }
        }
        
        // Matching ids return 0 before any time is read, so equal ids never fall through to the
        // time comparison.
        if (target1.RevengeTargetId.Equals(target2.RevengeTargetId))
        {
            return 0;
        }

        // Different ids are ordered by expiry; a target expiring sooner returns a negative result
        // and sorts first.
        var time1 = target1.ExpireTime.ToDateTime();
        var time2 = target2.ExpireTime.ToDateTime();
        return time1.CompareTo(time2);
    }
}
