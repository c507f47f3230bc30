/*
 * Copies another camera's rendering settings onto this camera just before each render, in edit
 * mode as well as in play.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
[ExecuteInEditMode]
public class CameraClone : MonoBehaviour
{
	public Camera original;

	private Camera _cam;

	public Camera cam
	{
		get { return _cam ?? (_cam = GetComponent<Camera>()); }
	}

	void OnPreRender()
	{
		if(original)
		{
			cam.aspect = original.aspect;
			cam.backgroundColor = original.backgroundColor;
			cam.cullingMask = original.cullingMask;
			// Set one depth lower than the original, so this camera renders before it.
			cam.depth = original.depth - 1f;
			cam.depthTextureMode = original.depthTextureMode;
			cam.fieldOfView = original.fieldOfView;
			cam.hdr = original.hdr;
			cam.layerCullDistances = original.layerCullDistances;
			cam.layerCullSpherical = original.layerCullSpherical;
			cam.nearClipPlane = original.nearClipPlane;
			cam.orthographic = original.orthographic;
			cam.orthographicSize = original.orthographicSize;
			cam.pixelRect = original.pixelRect;
			cam.rect = original.rect;
			// Copied last, so this camera ends up with the original's exact projection matrix.
			cam.projectionMatrix = original.projectionMatrix;
		}
	}
}
