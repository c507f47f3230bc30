using System.Collections.Generic;
using UnityEngine;
using DORTATIA.Config;

/// <summary>
/// Polls the server for changes to the player's social data at the intervals the config sets.
/// </summary>
public class PollingManager : Singleton<PollingManager>
{
    /// <summary>
    /// The poll settings of the current config.
    /// </summary>
    protected PollSettings settings;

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
    /// Called once a new config is in place: takes its poll settings.
    /// </summary>
    public void ConfigChanged()
    {
        settings = ConfigManager.Data.PollSettings;
    }
}
