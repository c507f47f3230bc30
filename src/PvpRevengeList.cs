/*
 * Holds the revenge log entries that are shown and grows them from refreshed lists, appending only
 * the entries LogDiffUtils reports as added.
 */
using System.Collections.Generic;
using DORTATIA.Profile;

public class PvpRevengeList
{
	private List<PvpRevengeLog> messages = new List<PvpRevengeLog>();
	
	public PvpRevengeList(List<PvpRevengeLog> initMessages)
	{
		if (initMessages != null && initMessages.Count > 0)
		{
			messages.AddRange(initMessages);
		}
	}
	
	public int Count { get { return messages.Count; } }
	
	public List<PvpRevengeLog> UpdateMessages(List<PvpRevengeLog> newList)
	{
		List<PvpRevengeLog> newMessages = LogDiffUtils.FindAddedElements(messages, newList);
		
		// Appending here makes the next diff start from the new last entry.
		messages.AddRange(newMessages);
		return newMessages;
	}
	
	public List<PvpRevengeLog> ToList()
	{
		// Returns the internal list itself, so changes made by callers change this list.
		return messages;
	}
	
	public PvpRevengeLog GetAtIndex(int index)
	{
		return messages[index];
	}
	
	public void Clear()
	{
		messages.Clear();
	}
}
