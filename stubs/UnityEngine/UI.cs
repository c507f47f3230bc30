// Stand-in for UnityEngine.UI (Graphic, Image, Text, Button, Toggle, ScrollRect, InputField, layout components...): they keep what is set on them; nothing is drawn. Layout sizes are computed from the layout elements.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public enum TextAnchor { UpperLeft = 0, UpperCenter = 1, UpperRight = 2, MiddleLeft = 3, MiddleCenter = 4, MiddleRight = 5, LowerLeft = 6, LowerCenter = 7, LowerRight = 8 }

    [Serializable]
    public class RectOffset
    {
        public RectOffset() { }
        public int left { get; set; }
        public int right { get; set; }
        public int top { get; set; }
        public int bottom { get; set; }
        public int horizontal { get { return left + right; } }
        public int vertical { get { return top + bottom; } }
    }
}

namespace UnityEngine.UI
{
    public interface ILayoutElement
    {
        void CalculateLayoutInputHorizontal();
        void CalculateLayoutInputVertical();
        float minWidth { get; }
        float preferredWidth { get; }
        float flexibleWidth { get; }
        float minHeight { get; }
        float preferredHeight { get; }
        float flexibleHeight { get; }
        int layoutPriority { get; }
    }

    public interface ILayoutIgnorer { bool ignoreLayout { get; } }

    public abstract class Graphic : UIBehaviour
    {
        Color m_Color = Color.white;
        public virtual Color color { get { return m_Color; } set { m_Color = value; } }
        public RectTransform rectTransform { get { return (RectTransform)transform; } }
        public virtual Texture mainTexture { get { return null; } }
        /// <summary>
        /// This marks nothing in this stub, while Unity queues a layout rebuild.
        /// </summary>
        public virtual void SetLayoutDirty() { }
        public virtual void SetNativeSize() { }
    }

    public abstract class MaskableGraphic : Graphic { }

    public class Image : MaskableGraphic, ILayoutElement
    {
        public Sprite sprite { get; set; }
        Sprite m_Override;
        public Sprite overrideSprite { get { return m_Override != null ? m_Override : sprite; } set { m_Override = value; } }
        /// <summary>
        /// The setter keeps any value in this stub, while Unity clamps fillAmount to 0..1.
        /// </summary>
        public float fillAmount { get; set; } = 1f;
        public override Texture mainTexture { get { return overrideSprite != null ? overrideSprite.texture : null; } }
        public override void SetNativeSize()
        {
            var s = overrideSprite;
            // This uses the sprite's pixel size as it is, while Unity also divides it by the
            // sprite's pixels per unit relative to the canvas reference.
            if (s != null) rectTransform.sizeDelta = new Vector2(s.rect.width, s.rect.height);
        }
        public void CalculateLayoutInputHorizontal() { }
        public void CalculateLayoutInputVertical() { }
        public float minWidth { get { return 0f; } }
        public float preferredWidth { get { return overrideSprite != null ? overrideSprite.rect.width : 0f; } }
        public float flexibleWidth { get { return -1f; } }
        public float minHeight { get { return 0f; } }
        public float preferredHeight { get { return overrideSprite != null ? overrideSprite.rect.height : 0f; } }
        public float flexibleHeight { get { return -1f; } }
        public int layoutPriority { get { return 0; } }
    }

    public class RawImage : MaskableGraphic
    {
        public Texture texture { get; set; }
        public override Texture mainTexture { get { return texture; } }
    }

    // Text size estimate for layout (no font is loaded; Text and TMPro's TMP_Text): lines of fontSize * lineSpacing, wrapping at about half a font size per character.
    static class TextMetrics
    {
        internal static float Height(string text, float fontSize, float lineSpacing, float width)
        {
            if (string.IsNullOrEmpty(text)) return 0f;
            int lines = 0;
            float charWidth = fontSize * 0.5f;
            foreach (var line in text.Split('\n'))
            {
                int perLine = width > charWidth ? (int)Math.Min(int.MaxValue, width / charWidth) : int.MaxValue;
                lines += Math.Max(1, (int)Math.Ceiling(line.Length / (double)perLine));
            }
            return lines * fontSize * lineSpacing;
        }
        internal static float Width(string text, float fontSize)
        {
            if (string.IsNullOrEmpty(text)) return 0f;
            return text.Split('\n').Max(l => l.Length) * fontSize * 0.5f;
        }
    }

    public class Text : MaskableGraphic, ILayoutElement
    {
        public virtual string text { get; set; } = "";
        public int fontSize { get; set; } = 14;
        public float lineSpacing { get; set; } = 1f;
        public void CalculateLayoutInputHorizontal() { }
        public void CalculateLayoutInputVertical() { }
        public float minWidth { get { return 0f; } }
        public float preferredWidth { get { return TextMetrics.Width(text, fontSize); } }
        public float flexibleWidth { get { return -1f; } }
        public float minHeight { get { return 0f; } }
        public float preferredHeight { get { return TextMetrics.Height(text, fontSize, lineSpacing * 1.15f, rectTransform.rect.width); } }
        public float flexibleHeight { get { return -1f; } }
        public int layoutPriority { get { return 0; } }
    }

    public class Selectable : UIBehaviour
    {
        bool m_Interactable = true;
        public bool interactable { get { return m_Interactable; } set { m_Interactable = value; } }
        public Graphic targetGraphic { get; set; }
        public Image image { get { return targetGraphic as Image; } set { targetGraphic = value; } }
        public virtual bool IsInteractable()
        {
            if (!m_Interactable) return false;
            foreach (var g in GetComponentsInParent<CanvasGroup>())
            {
                if (!g.interactable) return false;
                if (g.ignoreParentGroups) break;
            }
            return true;
        }
        public virtual void Select() { if (EventSystem.current != null) EventSystem.current.SetSelectedGameObject(gameObject); }
    }

    public class Button : Selectable, IPointerClickHandler, ISubmitHandler
    {
        [Serializable] public class ButtonClickedEvent : UnityEvent { }
        ButtonClickedEvent m_OnClick = new ButtonClickedEvent();
        public ButtonClickedEvent onClick { get { return m_OnClick; } set { m_OnClick = value; } }
        void Press() { if (IsActive() && IsInteractable()) m_OnClick.Invoke(); }
        /// <summary>
        /// A null eventData counts as a left click in this stub, while Unity's Button reads
        /// eventData.button, so null throws there.
        /// </summary>
        public virtual void OnPointerClick(PointerEventData eventData) { if (eventData == null || eventData.button == PointerEventData.InputButton.Left) Press(); }
        public virtual void OnSubmit(BaseEventData eventData) { Press(); }
    }

    public class ToggleGroup : UIBehaviour
    {
        internal readonly List<Toggle> toggles = new List<Toggle>();
        public bool allowSwitchOff { get; set; }
        internal void NotifyToggleOn(Toggle toggle) { foreach (var t in toggles.ToList()) if (t != toggle) t.isOn = false; }
    }

    public class Toggle : Selectable, IPointerClickHandler
    {
        [Serializable] public class ToggleEvent : UnityEvent<bool> { }
        bool m_IsOn;
        ToggleGroup m_Group;
        public Graphic graphic { get; set; }
        public ToggleEvent onValueChanged { get; set; } = new ToggleEvent();
        public ToggleGroup group
        {
            get { return m_Group; }
            set
            {
                m_Group?.toggles.Remove(this);
                m_Group = value;
                if (value != null) { value.toggles.Add(this); if (m_IsOn) value.NotifyToggleOn(this); }
            }
        }
        public bool isOn
        {
            get { return m_IsOn; }
            set
            {
                if (m_IsOn == value) return;
                if (!value && m_Group != null && !m_Group.allowSwitchOff && !m_Group.toggles.Any(t => t != this && t.isOn) && m_Group.toggles.Count > 1) return;
                m_IsOn = value;
                if (value) m_Group?.NotifyToggleOn(this);
                if (graphic != null) graphic.enabled = value;
                onValueChanged.Invoke(value);
            }
        }
        public virtual void OnPointerClick(PointerEventData eventData) { if (IsActive() && IsInteractable()) isOn = !isOn; }
    }

    public class Scrollbar : Selectable { }

    public class ScrollRect : UIBehaviour
    {
        [Serializable] public class ScrollRectEvent : UnityEvent<Vector2> { }
        Vector2 m_Normalized = new Vector2(0f, 1f);
        public RectTransform content { get; set; }
        // Nothing in the game reads these three, but a loaded scene's scroll view has them: the scene builder fills them with placeholder children.
        public RectTransform viewport { get; set; }
        public bool horizontal { get; set; } = true;
        public Scrollbar horizontalScrollbar { get; set; }
        public Scrollbar verticalScrollbar { get; set; }
        public ScrollRectEvent onValueChanged { get; set; } = new ScrollRectEvent();
        public Vector2 normalizedPosition
        {
            get { return m_Normalized; }
            // This only stores the value and raises the event, while Unity's ScrollRect moves the
            // content to match and reads the position back from the content's bounds.
            set { if (m_Normalized == value) return; m_Normalized = value; onValueChanged.Invoke(value); }
        }
        public float horizontalNormalizedPosition { get { return m_Normalized.x; } set { normalizedPosition = new Vector2(value, m_Normalized.y); } }
        public float verticalNormalizedPosition { get { return m_Normalized.y; } set { normalizedPosition = new Vector2(m_Normalized.x, value); } }
    }

    public class InputField : Selectable
    {
        [Serializable] public class OnChangeEvent : UnityEvent<string> { }
        string m_Text = "";
        public string text
        {
            get { return m_Text; }
            set
            {
                string v = value ?? "";
                if (characterLimit > 0 && v.Length > characterLimit) v = v.Substring(0, characterLimit);
                if (v == m_Text) return;
                m_Text = v;
                if (textComponent != null) textComponent.text = v;
                onValueChanged.Invoke(v);
            }
        }
        public int characterLimit { get; set; }
        public Text textComponent { get; set; }
        public Graphic placeholder { get; set; }
        public OnChangeEvent onValueChanged { get; set; } = new OnChangeEvent();
    }

    public class LayoutElement : UIBehaviour, ILayoutElement, ILayoutIgnorer
    {
        public bool ignoreLayout { get; set; }
        public float minWidth { get; set; } = -1f;
        public float minHeight { get; set; } = -1f;
        public float preferredWidth { get; set; } = -1f;
        public float preferredHeight { get; set; } = -1f;
        public float flexibleWidth { get; set; } = -1f;
        public float flexibleHeight { get; set; } = -1f;
        public int layoutPriority { get; set; } = 1;
        public void CalculateLayoutInputHorizontal() { }
        public void CalculateLayoutInputVertical() { }
    }

    public abstract class LayoutGroup : UIBehaviour, ILayoutElement
    {
        public RectOffset padding { get; set; } = new RectOffset();
        public TextAnchor childAlignment { get; set; }
        protected RectTransform rectTransform { get { return (RectTransform)transform; } }
        protected List<RectTransform> rectChildren
        {
            get
            {
                var list = new List<RectTransform>();
                foreach (Transform t in transform)
                {
                    if (!t.gameObject.activeInHierarchy || !(t is RectTransform rt)) continue;
                    if (t.gameObject.GetComponents<ILayoutIgnorer>().Any(i => i.ignoreLayout)) continue;
                    list.Add(rt);
                }
                return list;
            }
        }
        public virtual void CalculateLayoutInputHorizontal() { }
        public virtual void CalculateLayoutInputVertical() { }
        /// <summary>
        /// A group's min size here is its padding alone, while in Unity it also counts the
        /// children's minimum sizes.
        /// </summary>
        public virtual float minWidth { get { return padding.horizontal; } }
        public virtual float preferredWidth { get { return padding.horizontal; } }
        public virtual float flexibleWidth { get { return -1f; } }
        public virtual float minHeight { get { return padding.vertical; } }
        public virtual float preferredHeight { get { return padding.vertical; } }
        public virtual float flexibleHeight { get { return -1f; } }
        public virtual int layoutPriority { get { return 0; } }
        public virtual void SetLayoutHorizontal() { }
        public virtual void SetLayoutVertical() { }
    }

    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
    {
        public float spacing { get; set; }
        public bool childForceExpandWidth { get; set; } = true;
        public bool childForceExpandHeight { get; set; } = true;
        public bool childControlWidth { get; set; } = true;
        public bool childControlHeight { get; set; } = true;

        // Sizes and places the children on one axis, from the top/left edge.
        protected void Place(int axis, bool isVertical)
        {
            var kids = rectChildren;
            Rect r = rectTransform.rect;
            bool control = axis == 0 ? childControlWidth : childControlHeight;
            bool expand = axis == 0 ? childForceExpandWidth : childForceExpandHeight;
            float padStart = axis == 0 ? padding.left : padding.top;
            float available = (axis == 0 ? r.width - padding.horizontal : r.height - padding.vertical);
            int a = (int)childAlignment;
            float align = axis == 0 ? (a % 3) * 0.5f : (a / 3) * 0.5f;
            var edge = axis == 0 ? RectTransform.Edge.Left : RectTransform.Edge.Top;
            var sizes = kids.Select(k => control ? LayoutUtility.GetPreferredSize(k, axis) : k.sizeDelta[axis]).ToList();
            if ((axis == 1) == isVertical)
            {
                float total = sizes.Sum() + (kids.Count > 1 ? spacing * (kids.Count - 1) : 0f);
                float extra = available - total;
                if (extra > 0f && expand && control && kids.Count > 0)
                {
                    // Extra space is split evenly here, while Unity shares it by each child's
                    // flexible size, with force expand counting as at least 1.
                    for (int i = 0; i < sizes.Count; i++) sizes[i] += extra / kids.Count;
                    extra = 0f;
                }
                float pos = padStart + (extra > 0f && !expand ? extra * align : 0f);
                for (int i = 0; i < kids.Count; i++)
                {
                    kids[i].SetInsetAndSizeFromParentEdge(edge, pos, sizes[i]);
                    pos += sizes[i] + spacing;
                }
            }
            else
            {
                for (int i = 0; i < kids.Count; i++)
                {
                    float size = control ? (expand ? available : Math.Min(sizes[i], available)) : sizes[i];
                    kids[i].SetInsetAndSizeFromParentEdge(edge, padStart + (available - size) * align, size);
                }
            }
        }

        // Along the axis: padding + children + spacing; across it: padding + the largest child.
        protected float Preferred(int axis, bool isVertical)
        {
            var kids = rectChildren;
            bool control = axis == 0 ? childControlWidth : childControlHeight;
            float pad = axis == 0 ? padding.horizontal : padding.vertical;
            var sizes = kids.Select(k => control ? LayoutUtility.GetPreferredSize(k, axis) : k.sizeDelta[axis]).ToList();
            if ((axis == 1) == isVertical)
                return pad + sizes.Sum() + (sizes.Count > 1 ? spacing * (sizes.Count - 1) : 0f);
            return pad + (sizes.Count > 0 ? sizes.Max() : 0f);
        }
    }

    public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
        public override void SetLayoutHorizontal() { Place(0, false); }
        public override void SetLayoutVertical() { Place(1, false); }
        public override float preferredWidth { get { return Preferred(0, false); } }
        public override float preferredHeight { get { return Preferred(1, false); } }
    }

    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
        public override void SetLayoutHorizontal() { Place(0, true); }
        public override void SetLayoutVertical() { Place(1, true); }
        public override float preferredWidth { get { return Preferred(0, true); } }
        public override float preferredHeight { get { return Preferred(1, true); } }
    }

    public class GridLayoutGroup : LayoutGroup
    {
        public enum Constraint { Flexible = 0, FixedColumnCount = 1, FixedRowCount = 2 }
        public Vector2 cellSize { get; set; } = new Vector2(100f, 100f);
        public Vector2 spacing { get; set; }
        public Constraint constraint { get; set; }
        public int constraintCount { get; set; } = 2;
        int Columns(int n)
        {
            if (constraint == Constraint.FixedColumnCount) return Math.Max(1, constraintCount);
            if (constraint == Constraint.FixedRowCount) return Math.Max(1, (int)Math.Ceiling(n / (double)Math.Max(1, constraintCount)));
            float w = rectTransform.rect.width - padding.horizontal + spacing.x;
            return Math.Max(1, (int)Math.Floor(w / (cellSize.x + spacing.x)));
        }
        public override void SetLayoutHorizontal()
        {
            var kids = rectChildren; int cols = Columns(kids.Count);
            for (int i = 0; i < kids.Count; i++)
                kids[i].SetInsetAndSizeFromParentEdge(RectTransform.Edge.Left, padding.left + (i % cols) * (cellSize.x + spacing.x), cellSize.x);
        }
        public override void SetLayoutVertical()
        {
            var kids = rectChildren; int cols = Columns(kids.Count);
            for (int i = 0; i < kids.Count; i++)
                kids[i].SetInsetAndSizeFromParentEdge(RectTransform.Edge.Top, padding.top + (i / cols) * (cellSize.y + spacing.y), cellSize.y);
        }
        public override float preferredWidth
        {
            // With the Flexible constraint, Unity prefers the square root of the child count,
            // rounded up, as the number of columns, while here it is the number of columns that
            // fit the current width.
            get { int n = rectChildren.Count, c = Math.Min(Columns(n), Math.Max(1, n)); return padding.horizontal + c * cellSize.x + Math.Max(0, c - 1) * spacing.x; }
        }
        public override float preferredHeight
        {
            get { int n = rectChildren.Count, rows = n == 0 ? 0 : (int)Math.Ceiling(n / (double)Columns(n)); return padding.vertical + rows * cellSize.y + Math.Max(0, rows - 1) * spacing.y; }
        }
    }

    public class ContentSizeFitter : UIBehaviour
    {
        public enum FitMode { Unconstrained = 0, MinSize = 1, PreferredSize = 2 }
        public FitMode horizontalFit { get; set; }
        public FitMode verticalFit { get; set; }
        public virtual void SetLayoutHorizontal() { Fit(0, horizontalFit); }
        public virtual void SetLayoutVertical() { Fit(1, verticalFit); }
        void Fit(int axis, FitMode mode)
        {
            if (mode == FitMode.Unconstrained) return;
            var rt = (RectTransform)transform;
            float size = mode == FitMode.MinSize ? LayoutUtility.GetMinSize(rt, axis) : LayoutUtility.GetPreferredSize(rt, axis);
            rt.SetSizeWithCurrentAnchors((RectTransform.Axis)axis, size);
        }
    }

    public class AspectRatioFitter : UIBehaviour { }

    public static class LayoutUtility
    {
        static float Property(RectTransform rect, Func<ILayoutElement, float> get, float fallback)
        {
            if (rect == null) return 0f;
            float result = fallback;
            int priority = int.MinValue;
            foreach (var c in rect.GetComponents<ILayoutElement>())
            {
                if (c is Behaviour b && !b.isActiveAndEnabled) continue;
                // The layout pass computes the inputs (horizontal, then vertical) before sizes are read.
                c.CalculateLayoutInputHorizontal();
                c.CalculateLayoutInputVertical();
                float v = get(c);
                if (v < 0f) continue;
                if (c.layoutPriority > priority) { result = v; priority = c.layoutPriority; }
                else if (c.layoutPriority == priority && v > result) result = v;
            }
            return result;
        }
        public static float GetMinWidth(RectTransform rect) { return Property(rect, e => e.minWidth, 0f); }
        public static float GetMinHeight(RectTransform rect) { return Property(rect, e => e.minHeight, 0f); }
        public static float GetPreferredWidth(RectTransform rect) { return Math.Max(GetMinWidth(rect), Property(rect, e => e.preferredWidth, 0f)); }
        public static float GetPreferredHeight(RectTransform rect) { return Math.Max(GetMinHeight(rect), Property(rect, e => e.preferredHeight, 0f)); }
        public static float GetMinSize(RectTransform rect, int axis) { return axis == 0 ? GetMinWidth(rect) : GetMinHeight(rect); }
        public static float GetPreferredSize(RectTransform rect, int axis) { return axis == 0 ? GetPreferredWidth(rect) : GetPreferredHeight(rect); }
    }

    // The layout pass runs every frame after LateUpdate (EngineHost).
    public static class LayoutRebuilder
    {
        /// <summary>
        /// This is empty in this stub, while Unity queues the rect for the next layout rebuild.
        /// </summary>
        public static void MarkLayoutForRebuild(RectTransform rect) { }
    }

    // Sizes and places children as the layout components say: top-down, the horizontal axis then the
    // vertical one; a content size fitter sizes its own object, a layout group its children.
    static class LayoutPass
    {
        internal static void RunAll()
        {
            var layout = new List<GameObject>();
            var listeners = new List<GameObject>();
            foreach (var r in EngineHost.ActiveRoots()) Scan(r, layout, listeners);
            Apply(layout);
            // Behaviours that handle OnRectTransformDimensionsChange hear it when their rect's size has changed.
            foreach (var go in listeners)
            {
                if (go.destroyed || !go.activeInHierarchy) continue;
                var rt = (RectTransform)go.transform;
                Vector2 size = rt.rect.size;
                if (size == rt.lastSize) continue;
                rt.lastSize = size;
                foreach (var c in go.components.ToList())
                    if (c is MonoBehaviour b && b.isActiveAndEnabled && !b.destroyed) Lifecycle.Message(b, "OnRectTransformDimensionsChange");
            }
        }

        static void Scan(GameObject go, List<GameObject> layout, List<GameObject> listeners)
        {
            bool isLayout = false, listens = false;
            foreach (var c in go.components)
            {
                if (c is ContentSizeFitter || c is LayoutGroup) isLayout = true;
                if (c is MonoBehaviour b && HandlesDimensions(b.GetType())) listens = true;
            }
            if (isLayout) layout.Add(go);
            if (listens) listeners.Add(go);
            foreach (var child in go.transform.children)
                if (child.gameObject.activeSelfFlag && !child.gameObject.destroyed) Scan(child.gameObject, layout, listeners);
        }

        static readonly Dictionary<Type, bool> handles = new Dictionary<Type, bool>();
        static bool HandlesDimensions(Type t)
        {
            if (!handles.TryGetValue(t, out bool h))
            {
                var m = Lifecycle.FindMethod(t, "OnRectTransformDimensionsChange", 0);
                h = m != null && m.DeclaringType != typeof(UIBehaviour);
                handles[t] = h;
            }
            return h;
        }

        static void Apply(List<GameObject> objects)
        {
            if (objects.Count == 0) return;
            for (int axis = 0; axis < 2; axis++)
                foreach (var go in objects)
                {
                    foreach (var c in go.components.ToList())
                    {
                        if (c.destroyed || !(c is Behaviour b) || !b.isActiveAndEnabled) continue;
                        if (c is ContentSizeFitter f) { if (axis == 0) f.SetLayoutHorizontal(); else f.SetLayoutVertical(); }
                        else if (c is LayoutGroup g) { if (axis == 0) g.SetLayoutHorizontal(); else g.SetLayoutVertical(); }
                    }
                }
        }
    }
}
