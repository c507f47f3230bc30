using UnityEngine;
using TMPro;

/// <summary>
/// Tag marking the text that UserPrompt fills with the body.
/// </summary>
[RequireComponent(typeof(TextMeshProUGUI))]
public class UserPromptBody : MonoBehaviour 
{ 
    //just a tag
}
