/*
 * Single entry point for showing a prompt by id. The native review branch needs the ratings id and
 * native support, and isNativeIOSRatingSupported always returns false. Every call therefore pushes
 * the modal prompt.
 */
using UnityEngine;
using DORTATIA;

public class UserPromptUtils
{
    private const string RATING_PROMPT_ID = "RatingsPrompt01";

    private static void showNativeIOSReviewPrompt()
    {
        Debug.Log("Native Rating not supported on Android");
    }

    private static bool isNativeIOSRatingSupported()
    {
        return false;
    }

    public static void createUserPrompt(string promptId)
    {
        if(!canShowNativeiOSRatingPrompt(promptId))
        {
            UserPromptModalModel userPromptModalModel = new UserPromptModalModel();
            // The lookup assumes the id exists; PopUserPrompt checks it before calling.
            userPromptModalModel.promptConfig = ConfigManager.Data.UserPrompts[promptId];
            ModalManager.instance.PushInsertModal(userPromptModalModel);
        }
        else
        {
            // This branch marks the rating hint as shown before the native prompt appears, in
            // place of the modal's accept or decline.
            ThriftServer.Request request = new ThriftServer.Request
            {
                url = "tutorial/shownhint",
                payload = new DORTATIA.Protocol.ShownHintRequest(ConfigManager.Data.TutorialOverrides.RatingHintId),
                muteError = true
            };
            ThriftServer.instance.QueueRequest<DORTATIA.Protocol.ShownHintResponse>(request);

            showNativeIOSReviewPrompt();
        }
    }

    private static bool canShowNativeiOSRatingPrompt( string promptId )
    {
        // Compares the id exactly, with case, against RATING_PROMPT_ID.
        return promptId.Equals(RATING_PROMPT_ID) && UserPromptUtils.isNativeIOSRatingSupported();
    }
}
