using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class BattlePrepBackground : UIBehaviour {

    [SerializeField]
    private Image image;

    private RectTransform _rectTransform;

    public RectTransform rectTransform {
        get { return _rectTransform ?? (_rectTransform = GetComponent<RectTransform>()); }
    }

    /// <summary>
    /// The image is at least as tall as the container, or taller if the sprite's height at 100
    /// pixels per unit is larger. E.g. a 512px sprite at 200 ppu counts as 256.
    /// </summary>
    protected override void OnRectTransformDimensionsChange() {
        if (image.sprite == null) {
            return;
        }

        var rect = rectTransform;
        var spriteRect = image.sprite.textureRect;
        // With zero or negative pixels per unit only the container height counts.
        float spriteHeight = 0f;
        if (image.sprite.pixelsPerUnit > 0f) {
            // mult by 100 because ppu in asset if based off a 100 pixel square
            spriteHeight = spriteRect.height / (image.sprite.pixelsPerUnit / 100f);
        }

        // NOTE HACK this is here to address the bottom of the screen showing part of the image.
        // There are two things affecting this. The first is the container has a mask that is 15px larger 
        // than the conainter on the left and right side and there is an inset 10px on the image on all
        // edges due to the MaskComponent needing additional space.
        float bottomInset = 0f;
        // At 9:16 or wider, e.g. 1080x1920, the image is pushed 25 below the bottom, the 15 plus
        // 10 noted above.
        if (Screen.height > 0 && ((float)Screen.width / Screen.height) >= 0.5625f) {
            bottomInset = -25f;
        }

        var imageTrans = image.rectTransform;
        imageTrans.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Bottom, bottomInset, Mathf.Max(rect.GetHeight(), spriteHeight));
    }

    /// <summary>
    /// Reruns sizing on demand, e.g. after the sprite changes, since Unity only calls the callback
    /// when dimensions change.
    /// </summary>
    public void UpdateImageSize() {
        OnRectTransformDimensionsChange();
    }
}
