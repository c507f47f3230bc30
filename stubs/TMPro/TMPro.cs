// Stand-in for TextMesh Pro (TMP_Text, TextMeshProUGUI, TMP_InputField): keeps the text and settings set on it; nothing is drawn. Preferred sizes are estimated from the text.
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace TMPro
{
    [Flags]
    public enum FontStyles { Normal = 0, Bold = 1, Italic = 2, Underline = 4, LowerCase = 8, UpperCase = 16, SmallCaps = 32, Strikethrough = 64, Superscript = 128, Subscript = 256, Highlight = 512 }

    public abstract class TMP_Text : MaskableGraphic, ILayoutElement
    {
        string m_Text = "";
        public virtual string text { get { return m_Text; } set { m_Text = value ?? ""; } }
        // The text as authored before any run-time formatting (the stand-in does no localization).
        public string localizedText { get { return m_Text; } }
        public float fontSize { get; set; } = 36f;
        public float fontSizeMax { get; set; } = 72f;
        public FontStyles fontStyle { get; set; }
        public bool enableWordWrapping { get; set; } = true;
        public float lineSpacing { get; set; }
        public Vector4 margin { get; set; }
        public VertexGradient colorGradient { get; set; }

        /// <summary>
        /// Only UpperCase changes the measured text; TextMesh Pro also lowercases for LowerCase and
        /// uppercases for SmallCaps.
        /// </summary>
        string Shown { get { return (fontStyle & FontStyles.UpperCase) != 0 ? m_Text.ToUpperInvariant() : m_Text; } }

        public void CalculateLayoutInputHorizontal() { }
        public void CalculateLayoutInputVertical() { }
        public float minWidth { get { return 0f; } }
        public float preferredWidth { get { return TextMetrics.Width(Shown, fontSize); } }
        public float flexibleWidth { get { return -1f; } }
        public float minHeight { get { return 0f; } }
        public float preferredHeight
        {
            get { return TextMetrics.Height(Shown, fontSize, 1.2f + lineSpacing / 100f, enableWordWrapping ? rectTransform.rect.width - margin.x - margin.z : float.MaxValue); }
        }
        public float flexibleHeight { get { return -1f; } }
        public int layoutPriority { get { return 0; } }
    }

    public class TextMeshProUGUI : TMP_Text { }

    public class TMP_InputField : Selectable
    {
        public delegate char OnValidateInput(string text, int charIndex, char addedChar);
        [Serializable] public class SubmitEvent : UnityEvent<string> { }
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
        public TMP_Text textComponent { get; set; }
        public Graphic placeholder { get; set; }
        public OnValidateInput onValidateInput { get; set; }
        public SubmitEvent onEndEdit { get; set; } = new SubmitEvent();
        public OnChangeEvent onValueChanged { get; set; } = new OnChangeEvent();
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
