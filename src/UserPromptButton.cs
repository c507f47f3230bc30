/*
 * Marks a prompt button; UserPrompt.Awake maps Accept to accept and any other buttonType to
 * decline.
 */
using UnityEngine;

[RequireComponent(typeof(DarkenButton))]
public class UserPromptButton : MonoBehaviour 
{ 
    public RatingsButton buttonType;
}
