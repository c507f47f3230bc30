/*
 * Scene model for the user prompt modal; it carries the prompt's config entry and asks for no
 * background, chrome or navigation bar.
 */
using UnityEngine;

public class UserPromptModalModel : SceneModel
{
    /// <summary>
    /// Set by UserPromptUtils from the config, keyed by prompt id.
    /// </summary>
    public DORTATIA.Config.UserPrompt promptConfig;

    public override Scene scene
    {
        get { return Scene.UserPromptModal; }
    }

    public override BackgroundLayout BackgroundLayout
    {
        get { return new BackgroundLayout(); }
    }

    public override ChromeLayout ChromeLayout
    {
        get { return ChromeLayout.None; }
    }

    public override NavigationBarLayout NavigationBarLayout
    {
        get { return NavigationBarLayout.None; }
    }
}
