using UnityEngine;

/// <summary>
/// A camera that draws into a texture of its own (the enemy card's frame). The texture exists
/// once the camera has drawn its first frame; until then renderTexture is null.
/// </summary>
[RequireComponent(typeof(Camera))]
public class CameraRenderTexture : MonoBehaviour
{
    public RenderTexture renderTexture { get; private set; }

    private void LateUpdate()
    {
        if (renderTexture == null)
        {
            Camera source = GetComponent<Camera>();
            renderTexture = new RenderTexture(source.pixelWidth, source.pixelHeight, 24);
            source.targetTexture = renderTexture;
            source.Render();
        }
    }
}
