using UnityEngine;
using TMPro;
using UnityEngine.UI;

/// <summary>
/// Tag marking the Image used for the prompt picture.
/// </summary>
[RequireComponent(typeof(Image))]
public class UserPromptImage : MonoBehaviour 
{ 
//just a tag
}
