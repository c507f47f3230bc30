// Stand-in for TextMesh Pro (TMP_Text, TextMeshProUGUI, TextMeshPro, TMP_InputField): keeps the text and settings set on it; nothing is drawn. Preferred sizes are estimated from the text.
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace TMPro
{
    [Flags]
    public enum FontStyles { Normal = 0, Bold = 1, Italic = 2, Underline = 4, LowerCase = 8, UpperCase = 16, SmallCaps = 32, Strikethrough = 64, Superscript = 128, Subscript = 256, Highlight = 512 }

    public enum TextAlignmentOptions
    {
        TopLeft = 257, Top = 258, TopRight = 260, Left = 513, Center = 514, Right = 516,
        BottomLeft = 1025, Bottom = 1026, BottomRight = 1028, Justified = 520, Midline = 4098
    }

    public class TMP_FontAsset : ScriptableObject { }

    public abstract class TMP_Text : MaskableGraphic, ILayoutElement
    {
        string m_Text = "";
        public virtual string text { get { return m_Text; } set { m_Text = value ?? ""; } }
        // The text as authored before any run-time formatting (the stand-in does no localization).
        public string localizedText { get { return m_Text; } }
        public void SetText(string sourceText) { text = sourceText; }
        public void SetText(string sourceText, float arg0) { text = sourceText.Replace("{0}", arg0.ToString()); }
        public TMP_FontAsset font { get; set; }
        public float fontSize { get; set; } = 36f;
        public float fontSizeMax { get; set; } = 72f;
        public FontStyles fontStyle { get; set; }
        public TextAlignmentOptions alignment { get; set; } = TextAlignmentOptions.TopLeft;
        public bool enableWordWrapping { get; set; } = true;
        public float lineSpacing { get; set; }
        public Vector4 margin { get; set; }
        public VertexGradient colorGradient { get; set; }
        public float alpha { get { return color.a; } set { var c = color; c.a = value; color = c; } }
        public void ForceMeshUpdate() { }
        public void ForceMeshUpdate(bool ignoreActiveState) { }

        string Shown { get { return (fontStyle & FontStyles.UpperCase) != 0 ? m_Text.ToUpperInvariant() : m_Text; } }
        public Vector2 GetPreferredValues() { return new Vector2(preferredWidth, preferredHeight); }
        public Vector2 GetPreferredValues(string text) { return new Vector2(Measure.Width(text, fontSize), Measure.Height(text, fontSize, 1.2f + lineSpacing / 100f, float.MaxValue)); }
        public Vector2 GetPreferredValues(float width, float height) { return new Vector2(preferredWidth, Measure.Height(Shown, fontSize, 1.2f + lineSpacing / 100f, width)); }

        public void CalculateLayoutInputHorizontal() { }
        public void CalculateLayoutInputVertical() { }
        public float minWidth { get { return 0f; } }
        public float preferredWidth { get { return Measure.Width(Shown, fontSize); } }
        public float flexibleWidth { get { return -1f; } }
        public float minHeight { get { return 0f; } }
        public float preferredHeight
        {
            get { return Measure.Height(Shown, fontSize, 1.2f + lineSpacing / 100f, enableWordWrapping ? rectTransform.rect.width - margin.x - margin.z : float.MaxValue); }
        }
        public float flexibleHeight { get { return -1f; } }
        public int layoutPriority { get { return 0; } }

        // Estimate: lines of fontSize * line height, wrapping at about half a font size per character.
        static class Measure
        {
            internal static float Height(string text, float size, float lineHeight, float width)
            {
                if (string.IsNullOrEmpty(text)) return 0f;
                float cw = size * 0.5f;
                int lines = 0;
                foreach (var line in text.Split('\n'))
                {
                    int perLine = width > cw ? (int)Math.Min(int.MaxValue, width / cw) : int.MaxValue;
                    lines += Math.Max(1, (int)Math.Ceiling(line.Length / (double)perLine));
                }
                return lines * size * lineHeight;
            }
            internal static float Width(string text, float size)
            {
                if (string.IsNullOrEmpty(text)) return 0f;
                int longest = 0;
                foreach (var line in text.Split('\n')) longest = Math.Max(longest, line.Length);
                return longest * size * 0.5f;
            }
        }
    }

    public class TextMeshProUGUI : TMP_Text { }

    public class TMP_InputField : Selectable
    {
        public enum ContentType { Standard = 0, Autocorrected = 1, IntegerNumber = 2, DecimalNumber = 3, Alphanumeric = 4, Name = 5, EmailAddress = 6, Password = 7, Pin = 8, Custom = 9 }
        public enum LineType { SingleLine = 0, MultiLineSubmit = 1, MultiLineNewline = 2 }
        public delegate char OnValidateInput(string text, int charIndex, char addedChar);
        [Serializable] public class SubmitEvent : UnityEvent<string> { }
        [Serializable] public class OnChangeEvent : UnityEvent<string> { }
        [Serializable] public class SelectionEvent : UnityEvent<string> { }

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
        public ContentType contentType { get; set; }
        public LineType lineType { get; set; }
        public TMP_Text textComponent { get; set; }
        public Graphic placeholder { get; set; }
        public bool readOnly { get; set; }
        public bool isFocused { get; private set; }
        public OnValidateInput onValidateInput { get; set; }
        public SubmitEvent onEndEdit { get; set; } = new SubmitEvent();
        public OnChangeEvent onValueChanged { get; set; } = new OnChangeEvent();
        public SelectionEvent onSelect { get; set; } = new SelectionEvent();
        public SelectionEvent onDeselect { get; set; } = new SelectionEvent();
        public void ActivateInputField() { isFocused = true; onSelect.Invoke(m_Text); }
        public void DeactivateInputField() { if (!isFocused) return; isFocused = false; onEndEdit.Invoke(m_Text); onDeselect.Invoke(m_Text); }
    }

    /// <summary>The four corner colours of a text's gradient.</summary>
    public struct VertexGradient
    {
        public Color topLeft;
        public Color topRight;
        public Color bottomLeft;
        public Color bottomRight;

        public VertexGradient(Color topLeft, Color topRight, Color bottomLeft, Color bottomRight)
        {
            this.topLeft = topLeft;
            this.topRight = topRight;
            this.bottomLeft = bottomLeft;
            this.bottomRight = bottomRight;
        }
    }
}
