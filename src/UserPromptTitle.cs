using UnityEngine;
using TMPro;

/// <summary>
/// Tag marking the text that UserPrompt fills with the title.
/// </summary>
[RequireComponent(typeof(TextMeshProUGUI))]
public class UserPromptTitle : MonoBehaviour { 
    //just a tag
}
