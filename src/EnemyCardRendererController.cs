/*
 * Fits a card mesh around a character renderer and a card renderer, and gives its material the
 * textures and texture-space matrices it needs. These are the card frame from a render texture,
 * the card back from a UI sprite, and the character from a SpineSnapshot. DoFixTransform fits this
 * transform to the combined bounds, then UpdateMatrix builds each matrix from those bounds shifted
 * down by sink. In play, once floatCard reaches 1 during per-frame fixing, the card mesh is hidden
 * and the live character takes over. SkipBurn performs that handover at once and turns per-frame
 * fixing back on.
 */
using UnityEngine;

using UnityEngine.UI;

[ExecuteInEditMode]
[RequireComponent(typeof(MeshRenderer))]
public class EnemyCardRendererController : MonoBehaviour
{
    public float     animationSpeed = 1f;
    public Image     backSpriteSource;
    public CameraRenderTexture frameTextureSource;
    public Renderer  character;
    public Renderer  card;
    /// <summary>
    /// At 0 the card stays sunk by the full gap between the character's and the card's lower
    /// bounds; at 1 there is no sink.
    /// </summary>
    [Range(0f, 1f)]
    public float     floatCard;
    public bool      fixTransformEveryFrame;

    public Texture   burnMap;
    public Color     burnPrimary;
    public Color     burnSecondary;

    private MeshRenderer meshRenderer;
    public Sprite        backSprite;
    public Vector3       offset = Vector3.zero;

    /// <summary>
    /// The gap between the card's and the character's lower bounds, measured in the character
    /// renderer's local space and scaled by 1 - floatCard. For example, a gap of 0.4 with floatCard
    /// 0.25 gives 0.3.
    /// </summary>
    public float sink
    {
        get
        {
            MeshRenderer characterRenderer = character.GetComponent<MeshRenderer>();
            MeshRenderer frontRenderer = card.GetComponent<MeshRenderer>();

            Vector3 characterFrontBottom = characterRenderer.transform.InverseTransformPoint(characterRenderer.bounds.min);
            Vector3 frontFrontBottom = characterRenderer.transform.InverseTransformPoint(frontRenderer.bounds.min);

            return (frontFrontBottom - characterFrontBottom).y*(1f-floatCard);
        }
    }

    private void Awake()
    {
        meshRenderer = GetComponent<MeshRenderer>();
    }

    // Use this for initialization
    private void Start()
    {
        if ( burnMap != null )
        {
            meshRenderer.material.SetTexture("_RevealTex", burnMap);
        }

        // Burn colours are set only in play mode, while the reveal texture is set in both play and
        // edit mode.
        if ( Application.isPlaying )
        {
            meshRenderer.material.SetColor("_Color", burnPrimary);
            meshRenderer.material.SetColor("_Burn", burnSecondary);
        }

        FixTransform();
    }

    private void LateUpdate()
    {
        if(fixTransformEveryFrame)
        {
            FixTransform();

            // Once the card is fully floated in play, display passes to the live character. The
            // card mesh is hidden, the card is detached from its bone, the character moves onto
            // this layer, and snapshots and per-frame fixing stop.
            if(Application.isPlaying && floatCard == 1f && fixTransformEveryFrame)
            {
                GetComponent<MeshRenderer>().enabled = false;
                card.GetComponent<AttachToBone>().enabled = false;

                character.gameObject.layer = this.gameObject.layer;
                character.enabled = true;
                character.GetComponent<SpineSnapshot>().snapshotEveryFrame = false;
                character.GetComponent<SpineSnapshot>().enabled = false;

                fixTransformEveryFrame = false;
            }
        }
    }

    /// <summary>
    /// Performs the handover without waiting for the float. Unlike the automatic handover,
    /// snapshots stay on every frame and per-frame fixing is switched on.
    /// </summary>
    public void SkipBurn()
    {
        GetComponent<MeshRenderer>().enabled = false;
        card.GetComponent<AttachToBone>().enabled = false;

        character.gameObject.layer = this.gameObject.layer;
        character.enabled = true;
        character.GetComponent<SpineSnapshot>().snapshotEveryFrame = true;
        character.GetComponent<SpineSnapshot>().enabled = true;

        fixTransformEveryFrame = true;
    }

    public void Configure(BattleEnemyAnimatorView.ConstructionConfig config)
    {
        burnMap = config.heroBurnMap;
        burnPrimary = config.heroBurnPrimary;
        burnSecondary = config.heroBurnSecondary;
    }

    /// <summary>
    /// Destroys the frame source's parent object, not just the component, and then drops the
    /// reference.
    /// </summary>
    public void DestroyFrameTextureSource()
    {
        if(frameTextureSource != null)
        {
            Object.Destroy(frameTextureSource.transform.parent.gameObject);
            frameTextureSource = null;
        }
    }

    /// <summary>
    /// Deactivates the frame source's object only once its render texture exists; the reference
    /// itself is kept.
    /// </summary>
    public void FinalizeFrame()
    {
        if(frameTextureSource != null && frameTextureSource.renderTexture != null)
        {
            frameTextureSource.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Card-back UVs are recomputed only when the source Image's sprite changes. For example, a
    /// 128x64 rect at (256, 0) in a 512x512 texture gives (0.5, 0, 0.25, 0.125).
    /// </summary>
    private void UpdateCardUVs()
    {
        if(frameTextureSource != null && frameTextureSource.renderTexture != null)
        {
            meshRenderer.material.SetTexture("_CardFrameTex", frameTextureSource.renderTexture);
            meshRenderer.material.SetVector("_CardFrameUVs", new Vector4(0f, 0f, 1f, 1f));
        }

        if(backSprite != backSpriteSource.sprite)
        {
            backSprite = backSpriteSource.sprite;

            if(backSprite != null && meshRenderer != null && meshRenderer.material != null)
            {
                Rect fullSpriteRect = backSprite.textureRect;
                float texW = backSprite.texture.width;
                float texH = backSprite.texture.height;
                Vector4 uvs = new Vector4(fullSpriteRect.x / texW, fullSpriteRect.y / texH, fullSpriteRect.width / texW, fullSpriteRect.height / texH);

                meshRenderer.material.SetTexture("_CardBackTex", backSprite.texture);
                meshRenderer.material.SetVector("_CardBackUVs", uvs);
            }
        }
    }

    /// <summary>
    /// Sink is read once, so the frame, back and character matrices all share the same downward
    /// offset. The character matrix is set only in play.
    /// </summary>
    private void UpdateMatrix()
    {
        float countersink = this.sink;

        if(frameTextureSource != null && meshRenderer != null && meshRenderer.material != null)
        {
            meshRenderer.material.SetMatrix("_CardFrameMatrix", CalculateMtx(null, countersink));
        }

        if(backSprite != null && meshRenderer != null && meshRenderer.material != null)
        {
            meshRenderer.material.SetMatrix("_CardBackMatrix", CalculateMtx(backSprite, countersink));
        }

        if(Application.isPlaying)
        {
            UpdateAnimatedHeroMtx(countersink);
        }
    }

    /// <summary>
    /// Maps the card bounds, shifted down by countersink, into this transform's local space and
    /// builds a texture matrix centred at 0.5. For a trimmed sprite, the scale grows by the ratio
    /// of the texture rect to the full rect, and the offset moves by the shift between their
    /// centres. This places the visible part where it sits in the untrimmed sprite.
    /// </summary>
    private Matrix4x4 CalculateMtx(Sprite sprite, float countersink = 0f)
    {
        Bounds cardBounds = card.bounds;

        Vector3 worldOffset = cardBounds.center + Vector3.down * countersink;
        Vector3 localOffset = this.transform.InverseTransformPoint(worldOffset);
        Vector3 localScale = this.transform.InverseTransformVector(cardBounds.size);
        if(sprite != null)
        {
            Rect spriteRect = sprite.rect;
            Rect fullSpriteRect = sprite.textureRect;

            float uvScaleX = fullSpriteRect.width / spriteRect.width;
            float uvScaleY = fullSpriteRect.height / spriteRect.height;

            // The difference between the centre of the full sprite rect and the centre of the
            // packed texture rect within it.
            Vector2 spriteOffset = (spriteRect.size * 0.5f) - (sprite.textureRectOffset + fullSpriteRect.size * 0.5f);

            localOffset.x -= spriteOffset.x * localScale.x / spriteRect.width;
            localOffset.y -= spriteOffset.y * localScale.y / spriteRect.height;

            localScale.x *= uvScaleX;
            localScale.y *= uvScaleY;
        }

        return Util.TextureTransformMatrix(new Vector3(0.5f, 0.5f, 0.5f), localScale, -localOffset);
    }

    /// <summary>
    /// Same computation as UpdateAnimatedHeroMtx, but the result is written to _HeroTexMatrix
    /// instead.
    /// </summary>
    private void UpdateHeroMtx(float countersink = 0f)
    {
        SpineSnapshot renderer = character.GetComponent<SpineSnapshot>();
        Bounds rendererBounds = new Bounds(renderer.snapshotCamera.transform.position, renderer.lastSize);

        Vector3 worldOffset = rendererBounds.center + Vector3.down * countersink;
        Vector3 localOffset = this.transform.InverseTransformPoint(worldOffset);
        Vector3 localScale = this.transform.InverseTransformVector(rendererBounds.size);

        Matrix4x4 characterMtx = Util.TextureTransformMatrix(new Vector3(0.5f, 0.5f, 0.5f), localScale, -localOffset);
        meshRenderer.material.SetMatrix("_HeroTexMatrix", characterMtx);
    }

    /// <summary>
    /// Uses bounds centred on the snapshot camera with the snapshot's last size, so the matrix
    /// follows what the snapshot captured.
    /// </summary>
    private void UpdateAnimatedHeroMtx(float countersink = 0f)
    {
        SpineSnapshot renderer = character.GetComponent<SpineSnapshot>();
        Bounds rendererBounds = new Bounds(renderer.snapshotCamera.transform.position, renderer.lastSize);

        Vector3 worldOffset = rendererBounds.center + Vector3.down * countersink;
        Vector3 localOffset = this.transform.InverseTransformPoint(worldOffset);
        Vector3 localScale = this.transform.InverseTransformVector(rendererBounds.size);

        Matrix4x4 characterMtx = Util.TextureTransformMatrix(new Vector3(0.5f, 0.5f, 0.5f), localScale, -localOffset);
        meshRenderer.material.SetMatrix("_AnimatedHeroTexMatrix", characterMtx);
    }

    public void FixTransform()
    {
        DoFixTransform(true);
    }

    public void FixTransformWithoutCard()
    {
        DoFixTransform(false);
    }

    /// <summary>
    /// In play, refreshes the card textures first. If no character is set, it falls back to a
    /// parent SkeletonRenderer's MeshRenderer, and it returns early if there is still none.
    /// </summary>
    public void DoFixTransform(bool includeCard)
    {
        if(card != null && Application.isPlaying)
        {
            UpdateCardUVs();
        }

        if(character == null)
        {
            var parentRenderer = GetComponentInParent<SkeletonRenderer>();
            if(parentRenderer != null)
                character = parentRenderer.GetComponent<MeshRenderer>();
        }

        if(character == null)
        {
            return;
        }

        MeshRenderer characterRenderer = character.GetComponent<MeshRenderer>();
        MeshRenderer frontRenderer = card.GetComponent<MeshRenderer>();
        Bounds characterBounds = characterRenderer.bounds;
        
        // With the card, the bounds cover both character and card, and the scale is divided by the
        // parent's world scale. Without it, the raw bounds size is used directly as the local
        // scale.
        if(includeCard)
        {
            characterBounds.Encapsulate(frontRenderer.bounds);
            
            Vector3 characterFrontBottom = characterRenderer.transform.InverseTransformPoint(characterRenderer.bounds.min);
            Vector3 frontFrontBottom = characterRenderer.transform.InverseTransformPoint(frontRenderer.bounds.min);
            
            // The object is centred in world space first, and offset is then added in local space.
            this.transform.position = characterBounds.center;
            this.transform.localPosition += offset;
            this.transform.localRotation = Quaternion.identity;
            this.transform.localScale = characterBounds.size.ComponentWiseMultiply(this.transform.parent.lossyScale.Reciprocal());
            UpdateMatrix();

            // floatedPosition sits lower by the bottom gap. A floatCard of 0 uses that position,
            // and 1 keeps the centred position.
            Vector3 unfloatedPosition = this.transform.localPosition;
            Vector3 floatedPosition = unfloatedPosition - Vector3.up * (frontFrontBottom - characterFrontBottom).y;
            
            this.transform.localPosition = Util.Lerp(floatedPosition, unfloatedPosition, floatCard);
        }
        else
        {
            this.transform.position = characterBounds.center;
            this.transform.localPosition += offset;
            this.transform.localRotation = Quaternion.identity;
            this.transform.localScale = characterBounds.size;
        }
        
        // Matrices are rebuilt after the final position is set, so they match it.
        UpdateMatrix();
    }

    /// <summary>
    /// Returns null when no character is assigned.
    /// </summary>
    public MeshRenderer GetCharacterMeshRenderer()
    {
        if(character == null)
        {
            return null;
        }

        return character.GetComponent<MeshRenderer>();
    }
}
