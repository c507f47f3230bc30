/*
 * Shows the configured user prompt for promptId, either each time the object is enabled while
 * onEnable is set or on a direct call to Pop.
 */
using UnityEngine;

public class PopUserPrompt : MonoBehaviour
{
    public string promptId;
    public bool onEnable = true;
    
    void OnEnable()
    {
        if(onEnable)
        {
            Pop();
        }
    }

    public void Pop()
    {
        if(!ConfigManager.Data.UserPrompts.ContainsKey(promptId))
        {
            // An id missing from the config only logs a warning, so createUserPrompt never
            // receives an unknown id from here.
            Debug.LogWarning("Config did not contain UserPrompt:" + promptId);
            return;
        }

        UserPromptUtils.createUserPrompt(promptId);
    }
}
