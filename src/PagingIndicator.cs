using System;
using UnityEngine;

/// <summary>
/// The row of dots under a paged view: how many pages there are and which one is shown. Observers
/// hear of every change of the selected page.
/// </summary>
public class PagingIndicator : MonoBehaviour
{
	public event Action<PagingIndicator, int> Observers;

	private int _selectedPage;

	public int pageCount { get; set; }

	public int selectedPage
	{
		get { return _selectedPage; }
		set
		{
			bool changed = _selectedPage != value;
			_selectedPage = value;
			if (changed && Observers != null)
			{
				Observers(this, value);
			}
		}
	}
}
