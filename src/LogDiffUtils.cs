/*
 * Works out which entries of a freshly fetched list are new compared with a list already held, for
 * revenge logs and revenge targets. It finds where the held list's last entry sits in the new list
 * and returns everything after it. Both overloads run the same steps and differ only in the key
 * (Id or RevengeTargetId) and the time field (Timestamp or ExpireTime).
 */
using System;
using System.Collections.Generic;
using DORTATIA;
using DORTATIA.Profile;
using UnityEngine;
using DORTATIA.Config;

public class LogDiffUtils
{
	public static List<PvpRevengeLog> FindAddedElements(List<PvpRevengeLog> originalList, List<PvpRevengeLog> newList)
	{
		List<PvpRevengeLog> newMessages = new List<PvpRevengeLog>();
		// An empty held list means every new entry counts as added, so a copy of newList is
		// returned.
		if (originalList.Count > 0)
		{
			PvpRevengeLog lastMessage = originalList[originalList.Count-1];
			string lastClientGuid = lastMessage.Id;
			DORTATIA.Config.DateTimeUTC lastTime = lastMessage.Timestamp;
			int lastIndex = -1;
			
			int lastClientGuidIndex = newList.FindIndex(m => m.Id == lastClientGuid);
			if (lastClientGuidIndex >=0)
			{
				// Example: the held list ends with Id "b" and newList is [a, b, c, d]; the match
				// is at 1, so the range starts at 2 and [c, d] is returned.
				lastIndex = lastClientGuidIndex + 1;
			}	
			else
			{
				// Without an Id match, the first entry at or after the last held time is taken,
				// and that entry is included; if none qualifies, the index stays -1 and an empty
				// list is returned.
				lastIndex = newList.FindIndex(m => m.Timestamp.Unix >= lastTime.Unix);
			}
			
			if (lastIndex >= 0)
			{
				if (lastIndex < newList.Count)
				{
					newMessages = newList.GetRange(lastIndex, newList.Count - lastIndex);
				}
				else
				{
					newMessages = new List<PvpRevengeLog>();
				}
			}
		} else
		{
			newMessages = new List<PvpRevengeLog>(newList);
		}	
		return newMessages;
	}
	
	public static List<PvpRevengeTarget> FindAddedElements(List<PvpRevengeTarget> originalList, List<PvpRevengeTarget> newList)
	{
		List<PvpRevengeTarget> newMessages = new List<PvpRevengeTarget>();
		if (originalList.Count > 0)
		{
			PvpRevengeTarget lastMessage = originalList[originalList.Count-1];
			string lastClientGuid = lastMessage.RevengeTargetId;
			DORTATIA.Config.DateTimeUTC lastTime = lastMessage.ExpireTime;
			int lastIndex = -1;
			
			int lastClientGuidIndex = newList.FindIndex(m => m.RevengeTargetId == lastClientGuid);
			if (lastClientGuidIndex >=0)
			{
				lastIndex = lastClientGuidIndex + 1;
			}	
			else
			{
				lastIndex = newList.FindIndex(m => m.ExpireTime.Unix >= lastTime.Unix);
			}
			
			if (lastIndex >= 0)
			{
				if (lastIndex < newList.Count)
				{
					newMessages = newList.GetRange(lastIndex, newList.Count - lastIndex);
				}
				else
				{
					newMessages = new List<PvpRevengeTarget>();
				}
			}
		} else
		{
			newMessages = new List<PvpRevengeTarget>(newList);
		}	
		return newMessages;
	}
}
