using System;
using UnityEngine;

/// <summary>
/// The row of dots under a paged view: how many pages there are and which one is shown. An observer
/// hears of the page shown when it joins (once there are pages), then of every change of it.
/// </summary>
public class PagingIndicator : MonoBehaviour
{
	private Action<PagingIndicator, int> observers;

	public event Action<PagingIndicator, int> Observers
	{
		add
		{
			observers += value;
			if (pageCount > 0)
			{
				value(this, _selectedPage);
			}
		}
		remove { observers -= value; }
	}

	private int _selectedPage;

	public int pageCount { get; set; }

	public int selectedPage
	{
		get { return _selectedPage; }
		set
		{
			bool changed = _selectedPage != value;
			_selectedPage = value;
			if (changed && observers != null)
			{
				observers(this, value);
			}
		}
	}
}
