using UnityEngine;

/// <summary>
/// The content of the edit-team modal: one button to empty the team, one to rename it. The screen
/// that shows it sets both up with the team.
/// </summary>
public class TeamEditChoiceView : MonoBehaviour
{
    public DarkenButton unequipButton;
    public DarkenButton renameButton;
}
