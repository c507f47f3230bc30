/*
 * A layout element that sets a UI object's preferred height to a fraction of its own width, in
 * edit mode as well as play mode, so it keeps its proportions inside layout groups.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
public class Height2WidthLayoutElement : MonoBehaviour, ILayoutElement
{
    private RectTransform rect;
    private float height;

    [SerializeField]
    private float _percent = 1;

    /// <summary>
    /// Returning -1 leaves these values to other layout elements. Only preferredHeight is supplied,
    /// and the int.MaxValue priority lets it override them.
    /// </summary>
    public float flexibleWidth
    {
        get { return -1; }
    }

    public float flexibleHeight
    {
        get { return -1; }
    }

    public float minWidth
    {
        get { return -1; }
    }

    public float minHeight
    {
        get { return -1; }
    }

    public float preferredWidth
    {
        get { return -1; }
    }

    public float preferredHeight
    {
        get { return height; }
    }

    public int layoutPriority
    {
        get { return int.MaxValue; }
    }

    public float percent
    {
        get { return _percent; }
        set
        {
            // Changing percent queues a layout rebuild so the new height is picked up.
            if (_percent != value) SetDirty();
            _percent = value;
        }
    }

    public void Awake()
    {
        rect = GetComponent<RectTransform>();
    }

    public void CalculateLayoutInputHorizontal()
    {
    }

    /// <summary>
    /// Example: width 200 with percent 0.5 gives a preferred height of 100.
    /// </summary>
    public void CalculateLayoutInputVertical()
    {
        height = rect.rect.width * percent;
    }

    protected void SetDirty()
    {
        if (!enabled && !isActiveAndEnabled && !gameObject.activeInHierarchy)
            return;
        LayoutRebuilder.MarkLayoutForRebuild(rect);
    }
}
