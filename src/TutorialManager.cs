using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Follows the player's tutorial states and the transitions the config defines between them.
/// </summary>
public class TutorialManager : Singleton<TutorialManager>
{
    /// <summary>
    /// Tutorial pointers set up by the scene on screen, waiting to be shown.
    /// </summary>
    private readonly List<GameObject> instances = new List<GameObject>();

    /// <summary>
    /// Whether the player is in the tutorial state (one of the profile's TutorialStates).
    /// </summary>
    public bool IsTutorialState(string tutorialStateId)
    {
        return ProfileManager.Player != null && ProfileManager.Player.TutorialStates != null && ProfileManager.Player.TutorialStates.Contains(tutorialStateId);
    }

    /// <summary>
    /// Keeps a tutorial pointer hidden until ActivateInstances.
    /// </summary>
    public void AddInstance(GameObject instance)
    {
        instance.SetActive(false);
        instances.Add(instance);
    }

    /// <summary>
    /// Shows the tutorial pointers set up so far; scenes call it once they accept input.
    /// </summary>
    public void ActivateInstances()
    {
        foreach (GameObject instance in instances)
        {
            if (instance != null)
            {
                instance.SetActive(true);
            }
        }
        instances.Clear();
    }

    /// <summary>
    /// Called once a new config is in place; nothing here depends on the config.
    /// </summary>
    public void ConfigChanged()
    {
    }
}
