using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Polls the server for changes to the player's social data at the intervals the config sets.
/// </summary>
public class PollingManager : Singleton<PollingManager>
{
    /// <summary>
    /// The polls that run beside the social one, each a component of the manager's object.
    /// </summary>
    public enum Module
    {
        GuildWarMatch
    }

    private readonly Dictionary<Module, Component> modules = new Dictionary<Module, Component>();

    /// <summary>
    /// The module's poll, made on first use.
    /// </summary>
    public T GetPollingModule<T>(Module module) where T : Component
    {
        Component poll;
        if (!modules.TryGetValue(module, out poll) || poll == null)
        {
            poll = gameObject.AddComponent<T>();
            modules[module] = poll;
        }
        return (T)poll;
    }

    /// <summary>
    /// Called once a new config is in place. The polls read the config's poll settings as they
    /// run, so nothing is kept here.
    /// </summary>
    public void ConfigChanged()
    {
    }
}
