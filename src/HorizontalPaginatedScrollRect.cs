using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A horizontal scroll view that rests on whole pages, one per child of its content, with a paging
/// indicator showing the page in view.
/// </summary>
[RequireComponent(typeof(ScrollRect))]
public class HorizontalPaginatedScrollRect : MonoBehaviour
{
	public PagingIndicator pagingIndicator;

	public ScrollRect scrollRect
	{
		get { return GetComponent<ScrollRect>(); }
	}

	/// <summary>
	/// Puts the page in view and marks it on the indicator.
	/// </summary>
	public void GoToPage(int page, bool instant)
	{
		int last = pagingIndicator.pageCount - 1;
		scrollRect.horizontalNormalizedPosition = last > 0 ? (float)page / last : 0f;
		pagingIndicator.selectedPage = page;
	}

	/// <summary>
	/// Brings the indicator's page in line with where the view rests.
	/// </summary>
	public void UpdatePaginationInfo()
	{
		int last = pagingIndicator.pageCount - 1;
		pagingIndicator.selectedPage = last > 0 ? Mathf.RoundToInt(scrollRect.horizontalNormalizedPosition * last) : 0;
	}
}
