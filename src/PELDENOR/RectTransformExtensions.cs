// The extensions are called from files that do not import PELDENOR.
global using static PELDENOR.RectTransformExtensions;

using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace PELDENOR {
	/// <summary>
	/// Extension methods for reading a RectTransform's size and center, placing it against its
	/// parent, and sliding it in from a parent edge.
	/// </summary>
	public static class RectTransformExtensions {

		/// <summary>
		/// rect is in the transform's own local space, so these sizes ignore parent and canvas
		/// scale.
		/// </summary>
		public static Vector2 GetSize(this RectTransform rectTransform) {
			return rectTransform.rect.size;
		}

		public static float GetWidth(this RectTransform rectTransform) {
			return rectTransform.rect.width;
		}

		public static float GetHeight(this RectTransform rectTransform) {
			return rectTransform.rect.height;
		}

		/// <summary>
		/// Returns the midpoint of the bounding box of the four world corners, seeding min and max
		/// from the first corner; since the corners form a parallelogram, this is the rect's center
		/// even when it is rotated.
		/// </summary>
		public static Vector3 GetCenterWorldPosition(this RectTransform rectTransform) {
			float minX = 0.0f;
			float minY = 0.0f;
			float minZ = 0.0f;

			float maxX = 0.0f;
			float maxY = 0.0f;
			float maxZ = 0.0f;

			Vector3[] corners = new Vector3[4];
			rectTransform.GetWorldCorners(corners);

			minX = maxX = corners[0].x;
			minY = maxY = corners[0].y;
			minZ = maxZ = corners[0].z;

			foreach(Vector3 corner in corners) {
				minX = Mathf.Min(minX, corner.x);
				minY = Mathf.Min(minY, corner.y);
				minZ = Mathf.Min(minZ, corner.z);

				maxX = Mathf.Max(maxX, corner.x);
				maxY = Mathf.Max(maxY, corner.y);
				maxZ = Mathf.Max(maxZ, corner.z);
			}

			return new Vector3((maxX + minX) / 2.0f, (maxY + minY) / 2.0f, (maxZ + minZ) / 2.0f);
		}

		/// <summary>
		/// Local corners are measured from the pivot: with pivot (0, 0) and size 100 × 50 this
		/// returns (50, 25, 0), and with a centered pivot it returns zero.
		/// </summary>
		public static Vector3 GetCenterLocalPosition(this RectTransform rectTransform) {
			float minX = 0.0f;
			float minY = 0.0f;
			float minZ = 0.0f;

			float maxX = 0.0f;
			float maxY = 0.0f;
			float maxZ = 0.0f;

			Vector3[] corners = new Vector3[4];
			rectTransform.GetLocalCorners(corners);

			minX = maxX = corners[0].x;
			minY = maxY = corners[0].y;
			minZ = maxZ = corners[0].z;

			foreach(Vector3 corner in corners) {
				minX = Mathf.Min(minX, corner.x);
				minY = Mathf.Min(minY, corner.y);
				minZ = Mathf.Min(minZ, corner.z);
				
				maxX = Mathf.Max(maxX, corner.x);
				maxY = Mathf.Max(maxY, corner.y);
				maxZ = Mathf.Max(maxZ, corner.z);
			}
			
			return new Vector3((maxX + minX) / 2.0f, (maxY + minY) / 2.0f, (maxZ + minZ) / 2.0f);
		}

		/// <summary>
		/// SetParent with false keeps the local values, and each SetInsetAndSizeFromParentEdge call
		/// re-anchors one axis: the left edge for x and the top edge for y.
		/// </summary>
		public static void SetParentAndInsetAndSize(this RectTransform trans, Transform parent, float leftInset, float topInset, float width, float height) {
			trans.SetParent(parent, false);
			trans.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Left, leftInset, width);
			trans.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Top, topInset, height);
		}

		public static void SetParentAndFill(this RectTransform trans, RectTransform parent) {
			trans.SetParent(parent, false);
			trans.anchorMin = Vector2.zero;
			trans.anchorMax = Vector2.one;
			trans.offsetMin = Vector2.zero;
			trans.offsetMax = Vector2.zero;
		}

		/// <summary>
		/// The anchors are set directly, so the size becomes the existing sizeDelta; a rect that
		/// was stretched with zero offsets ends up zero-sized.
		/// </summary>
		public static void SetParentAndCenter(this RectTransform trans, RectTransform parent) {
			trans.SetParent(parent, false);
			Vector2 center = new Vector2(0.5f, 0.5f);
			trans.anchorMin = center;
			trans.anchorMax = center;
			trans.pivot = center;
			trans.anchoredPosition = Vector2.zero;
		}

		/// <summary>
		/// Sets both width and height against the current anchors.
		/// </summary>
		public static void SetDimensionsWithCurrentAnchors(this RectTransform trans, float width, float height) {
			trans.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, width);
			trans.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, height);
		}

		public static void SetInsetAndSize(this RectTransform trans, float leftInset, float topInset, float width, float height) {
			trans.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Left, leftInset, width);
			trans.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Top, topInset, height);
		}

		/// <summary>
		/// sizePercent is a fraction: 0.5 against a parent 400 wide gives a width of 200; if the
		/// parent has no RectTransform, nothing changes.
		/// </summary>
		public static void SetInsetAndSizePercentFromParentEdge(this RectTransform rt, RectTransform.Edge edge, float inset, float sizePercent) {
			RectTransform parent = rt.parent.GetComponent<RectTransform>();
			if(parent != null) {
				float parentSize = (edge == RectTransform.Edge.Left || edge == RectTransform.Edge.Right) ? parent.GetWidth() : parent.GetHeight();
				float size = parentSize * sizePercent;
				rt.SetInsetAndSizeFromParentEdge(edge, inset, size);
			}
		}

		// Gets the amount of inset of the given edge from the parent edge.  (Usually positive, but could be negative if anchors are outside the parent.)
		// Warning:  If the edge is bottom or right, this requires the parent to have a ContentSizeFitter until Unity fixes the non-standard behavior:
		//		https://issuetracker.unity3d.com/issues/rectangle-offsetmax-value-is-lost-after-calling-graphic-dot-crossfadecolor-function
		public static float GetInsetFromParentEdge(this RectTransform rt, RectTransform.Edge edge) {
			if(rt == null || rt.parent == null) {
				return 0.0f;
			}

			RectTransform parent = rt.parent as RectTransform;
			// axis is the x index for left and right and the y index for top and bottom; left and
			// bottom use anchorMin and offsetMin, while top and right use anchorMax and offsetMax.
			int axis = (edge == RectTransform.Edge.Left || edge == RectTransform.Edge.Right) ? 0 : 1;
			float parentSize = (edge == RectTransform.Edge.Left || edge == RectTransform.Edge.Right) ? parent.GetWidth() : parent.GetHeight();
			Vector2 anchorPoint = (edge == RectTransform.Edge.Left || edge == RectTransform.Edge.Bottom) ? rt.anchorMin : rt.anchorMax;
			Vector2 offset = (edge == RectTransform.Edge.Left || edge == RectTransform.Edge.Bottom) ? rt.offsetMin : rt.offsetMax;
			bool upperLeft = (edge == RectTransform.Edge.Top || edge == RectTransform.Edge.Right);
			// Example: with parent height 400, anchorMax.y of 1 and offsetMax.y of -20, the top
			// inset is 400 - (400 - 20) = 20; with anchorMin.y of 0 and offsetMin.y of 30, the
			// bottom inset is 30.
			if(upperLeft) {
				//							       top/right        = (parent size) - ( (parent size)*(anchor point) + offset)
				return parentSize - (parentSize * anchorPoint[axis] + offset[axis]);
			} else {
				//							     bottom/left = (parent size)*(anchor point) + offset
				return parentSize * anchorPoint[axis] + offset[axis];
			}
		}

		/// <summary>
		/// rect is relative to the pivot; adding offsetMin plus pivot × size moves it to the anchor
		/// point, and adding anchorMin × parent size moves it to the parent's bottom-left corner.
		/// Example: width 100, pivot.x 0.5 (so rect.x is -50), offsetMin.x 10 and anchorMin.x 0.25
		/// in a parent 400 wide give x = -50 + 10 + 50 + 100 = 110.
		/// </summary>
		public static Rect GetRectInParentSpace(this RectTransform rt) {
			Rect r = rt.rect;
			Vector2 offsetToParentSpace = rt.offsetMin + Vector2.Scale(rt.pivot, r.size);
			Transform parent = rt.transform.parent;
			if (parent) {
				RectTransform parentRect = parent.GetComponent<RectTransform>();
				if (parentRect) {
					offsetToParentSpace += Vector2.Scale(rt.anchorMin, parentRect.rect.size);
				}
			}
			r.x += offsetToParentSpace.x;
			r.y += offsetToParentSpace.y;
			return r;
		}

		/// <summary>
		/// Animates the given rect along a given edge, moving it off the screen (or other parent).
		/// </summary>
		/// <returns>The coroutine associated with the animation.</returns>
		/// <param name="rt">The rect to move.</param>
		/// <param name="edge">The edge from which to move it.</param>
		/// <param name="insetFrom">Starting inset from the edge.</param>
		/// <param name="insetTo">Ending inset from the edge.</param>
		/// <param name="duration">The duration of the animation, in seconds.</param>
		/// <param name="easing">The easing function to use to interpolate.</param>
		public static IEnumerator MoveFromParentEdge(this RectTransform rt, RectTransform.Edge edge, float insetFrom, float insetTo, float duration = 0.0f, float delay = 0.0f, bool gameObjectActive = true, PennerEasingFunctionType easing = PennerEasingFunctionType.Linear, bool useUnscaledTime = false) {
			// Nothing runs until a caller starts this enumerator as a coroutine. The size along
			// the edge's axis is read once here and reused throughout, so only the inset animates.
			float size = (edge == RectTransform.Edge.Left || edge == RectTransform.Edge.Right) ? rt.GetWidth() : rt.GetHeight();

			if(delay > 0.0f) {
				// WaitForSeconds follows scaled time, so the unscaled case polls frame by frame
				// instead.
				if(useUnscaledTime) {
					float start = Time.unscaledTime;
					while(Time.unscaledTime - start < delay) {
						yield return null;
					}
				} else {
					yield return new WaitForSeconds(delay);
				}
			}
			rt.gameObject.SetActive(true);
			// With a positive duration, this placement is overwritten in the same frame by the
			// loop's first step, since no yield comes between them.
			rt.SetInsetAndSizeFromParentEdge(edge, insetTo, size);

			if(duration <= 0.0f) {
				if(rt.gameObject.activeInHierarchy != gameObjectActive) {
					rt.gameObject.SetActive(gameObjectActive);
				}
				yield break;
			}

			PennerEasingFunctions.PennerEasingFunction ease = PennerEasingFunctions.GetFunction(easing);
			float startTime = useUnscaledTime ? Time.unscaledTime : Time.time;
			while((useUnscaledTime ? Time.unscaledTime : Time.time) - startTime < duration) {
				// For example, with a duration of 0.5 and 0.2 seconds elapsed, progress is 0.4;
				// the eased value then picks the inset between insetFrom and insetTo.
				float progress = ((useUnscaledTime ? Time.unscaledTime : Time.time) - startTime) / duration;
				rt.SetInsetAndSizeFromParentEdge(edge, Util.Lerp(insetFrom, insetTo, ease(progress, 0.0f, 1.0f, 1.0f)), size);
				yield return null;
			}
			// The loop exits before progress reaches 1, so the final inset is set explicitly here,
			// and the object then takes the requested active state.
			rt.SetInsetAndSizeFromParentEdge(edge, insetTo, size);
			if(rt.gameObject.activeInHierarchy != gameObjectActive) {
				rt.gameObject.SetActive(gameObjectActive);
			}
		}
	}
}
