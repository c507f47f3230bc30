using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The battle's move clock: shows the whole seconds its timer source has left.
/// </summary>
public class MoveClockView : MonoBehaviour
{
    public Func<float> timerSource;
    public Text text;

    void Update()
    {
        if (timerSource != null && text != null)
        {
            text.text = Mathf.CeilToInt(timerSource()).ToString();
        }
    }
}
