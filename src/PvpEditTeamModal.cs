/*
 * Gives the inspector slots for an edit button, a continue button and a team root; it requires a
 * DefenderTeamInfoView on the same object.
 */
using UnityEngine;

[RequireComponent(typeof(DefenderTeamInfoView))]
public class PvpEditTeamModal : MonoBehaviour
{
    public DarkenButton editButton;
    public DarkenButton continueButton;

    public GameObject teamRoot;
}
