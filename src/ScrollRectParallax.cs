/*
 * Each LateUpdate, slides this element along one edge of its parent so it trails the scrolled
 * content by a parallax factor, sizing it from its LayoutElement preferred size. scrollRect is not
 * serialized, so it must be set from code; while it is null the component does nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[RequireComponent(typeof(LayoutElement))] 
public class ScrollRectParallax : UIBehaviour {
	
	public RectTransform.Edge edge = RectTransform.Edge.Bottom;
	public float parallaxFactor;             // bigger value goes further when scrolling with respect to content size
	public float percentFromEdge;         // how far our image goes beyond our x edge as we get close to being shown on screen
	
	[System.NonSerialized]
	public ScrollRect scrollRect;
	
	void LateUpdate() {
		if (scrollRect == null)
			return;
		
		RectTransform scrollTransform = scrollRect.GetComponent<RectTransform>();
		LayoutElement layoutElement = GetComponent<LayoutElement>();
		RectTransform rectTransform = GetComponent<RectTransform>();
		
		var showSize = 0f;
		var hideSize = 0f;
		float contentSize = 0;
		float viewSize = 0;
		float parallaxDistance = 0;
		float insetWeAreFromParent = 0;

		// calc offsets for pivot
		var pivot = rectTransform.pivot;
		var pivotOffset = 0f;
		
		// Edge picks the axis; pivotOffset moves the element back by the pivot's share of its
		// size, e.g. Bottom with pivot.y 0.5 and height 300 gives -150.
		switch (edge)
		{
			case RectTransform.Edge.Top:
				viewSize = scrollTransform.GetHeight();
				contentSize = scrollRect.content.GetHeight();
				showSize = layoutElement.preferredHeight;
				pivotOffset = -(1 - pivot.y) * showSize;
				break;

			case RectTransform.Edge.Bottom:
				viewSize = scrollTransform.GetHeight();
				contentSize = scrollRect.content.GetHeight();
				showSize = layoutElement.preferredHeight;
				pivotOffset = -pivot.y * showSize;
				break;

			case RectTransform.Edge.Left:
				viewSize = scrollTransform.GetWidth();
				contentSize = scrollRect.content.GetWidth();
				showSize = layoutElement.preferredWidth;
				pivotOffset = -pivot.x * showSize;
				break;

			case RectTransform.Edge.Right:
				viewSize = scrollTransform.GetWidth();
				contentSize = scrollRect.content.GetWidth();
				showSize = layoutElement.preferredWidth;
				pivotOffset = -(1 - pivot.x) * showSize;
				break;

			default:
				break;
		}
		
		// Only runs when content overflows the view; any other edge value leaves both sizes 0 and
		// skips it. Example: content 2000 with percentFromEdge 0.1, content inset negated to 400
		// and parallaxFactor 0.25 give 200 + 300 = 500 before pivotOffset. Factor 1 holds the
		// inset fixed, 0 follows the content fully.
		if (viewSize < contentSize)
		{
			hideSize = contentSize * percentFromEdge;
			insetWeAreFromParent = scrollRect.content.GetInsetFromParentEdge(edge) * -1;
			parallaxDistance = insetWeAreFromParent * (1 - parallaxFactor);
			var parallaxInset = hideSize + parallaxDistance;
			rectTransform.SetInsetAndSizeFromParentEdge(edge, parallaxInset + pivotOffset, showSize);
		}
		
	}
}
