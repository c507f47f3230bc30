/*
 * Moves and scales a frame between its empty pose and its full pose from a single progress value.
 */
using UnityEngine;

public class ChargeBGFrame : MonoBehaviour
{
	public Vector3 emptyLocalPosition;
	public Vector3 fullLocalPosition;
	public Vector3 emptyLocalScale;
	public Vector3 fullLocalScale;

	private float _progress = 0.0f;
	/// <summary>
	/// The value is clamped to 0..1 before interpolating; for example, 1.5 is stored as 1 and puts
	/// the frame at its full pose.
	/// </summary>
	public float progress 
	{
		get { return _progress; } 
		set
		{
			_progress = Mathf.Clamp(value, 0.0f, 1.0f);
			this.transform.localScale = Vector3.Lerp( emptyLocalScale, fullLocalScale, _progress );
			this.transform.localPosition = Vector3.Lerp( emptyLocalPosition, fullLocalPosition, _progress );
		}
	}

	void Start () {
	
	}
	
	void Update () {
	}
}
