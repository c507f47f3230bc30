/*
 * A toggle-style button that swaps between a regular and a highlighted background. It writes one
 * label into every TextMeshPro text beneath it through a '{label' placeholder turned into '{0'.
 */
using System;
using UnityEngine;
using TMPro;

public class HighlightToggleButton : MonoBehaviour
{
    public enum ButtonState
    {
        Regular, Highlighted
    }

    //-------------------------------------------------------------
    public GameObject regularBackground;
    public GameObject highlightedBackground;

    private ButtonState buttonState;
    private TextMeshProUGUI[] texts;
    private string textFormat;

    //-------------------------------------------------------------
    void Awake()
    {
        this.texts = this.GetComponentsInChildren<TextMeshProUGUI>(true);
        for (int i = 0; i < this.texts.Length; ++i)
        {
            var text = this.texts[i];
            int counter = -1;
            // textFormat is overwritten for each text, so the template of the last child text
            // found is the one used for all of them.
            this.textFormat = text.text.Replace("{label", "{" + (++counter));
        }
    }

    //-------------------------------------------------------------
    public void SetLabel(string labelString)
    {
        var labelText = Util.Format(this.textFormat, labelString);
        for (int i = 0; i < this.texts.Length; ++i)
        {
            var text = this.texts[i];
            try
            {
                text.text = labelText;
            }
            catch (Exception ex)
            {
                Debug.LogErrorFormat("HighlightToggleButton label error with format '{0}'", this.textFormat);
                Debug.LogException(ex);
            }
        }
    }

    //-------------------------------------------------------------
    public void SetButtonState(ButtonState newState)
    {
        // buttonState starts at Regular, the enum default, so a first call with Regular leaves
        // both backgrounds as set in the scene.
        if (this.buttonState != newState)
        {
            this.buttonState = newState;
            this.highlightedBackground.SetActive(newState == ButtonState.Highlighted);
            this.regularBackground.SetActive(newState == ButtonState.Regular);
        }
    }
}
