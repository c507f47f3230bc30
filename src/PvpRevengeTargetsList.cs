/*
 * Holds revenge targets and grows them from refreshed lists through LogDiffUtils, matching by
 * RevengeTargetId and then ExpireTime; targets can also be removed one at a time.
 */
using System.Collections.Generic;
using DORTATIA.Profile;

public class PvpRevengeTargetsList
{
	private List<PvpRevengeTarget> messages = new List<PvpRevengeTarget>();
	
	public PvpRevengeTargetsList(List<PvpRevengeTarget> initMessages)
	{
		// initMessages must not be null, since List.AddRange rejects null.
		messages.AddRange(initMessages);
	}
	
	public int Count { get { return messages.Count; } }
	
	public List<PvpRevengeTarget> UpdateMessages(List<PvpRevengeTarget> newList)
	{
		List<PvpRevengeTarget> newMessages = LogDiffUtils.FindAddedElements(messages, newList);
		
		messages.AddRange(newMessages);
		return newMessages;
	}
	
	public void removeTarget(PvpRevengeTarget target)
	{
		// Removes the first entry equal to target under the default equality for PvpRevengeTarget.
		messages.Remove(target);
	}
	
	public List<PvpRevengeTarget> ToList()
	{
		return messages;
	}
	
	public PvpRevengeTarget GetAtIndex(int index)
	{
		return messages[index];
	}
	
	public void Clear()
	{
		messages.Clear();
	}
}
