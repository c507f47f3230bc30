/*
 * Gives code typed access to a prompt layout's title, body, image and two buttons. Awake finds
 * them through marker components on child objects, and the properties read or write their text and
 * sprite. Each setter does nothing when its target wasn't found; the getters then return an empty
 * string or null.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class UserPrompt : MonoBehaviour
{
    TextMeshProUGUI titleText;
    TextMeshProUGUI bodyText;
    TextMeshProUGUI acceptText;
    TextMeshProUGUI declineText;
    Image imageImage;

    public string title
    {
        get
        {
            return titleText != null ? titleText.text : string.Empty;
        }
        set
        {
            if(titleText != null)
            {
                titleText.text = value;
            }
        }
    }

    public string body
    {
        get
        {
            return bodyText != null ? bodyText.text : string.Empty;
        }
        set
        {
            if(bodyText != null)
            {
                bodyText.text = value;
            }
        }
    }

    public string accept
    {
        get
        {
            return acceptText != null ? acceptText.text : string.Empty;
        }
        set
        {
            if(acceptText != null)
            {
                acceptText.text = value;
            }
        }
    }

    /// <summary>
    /// Set only in Awake; it stays null when the layout has no Accept button.
    /// </summary>
    public DarkenButton acceptButton
    {
        get;
        private set;
    }

    public string decline
    {
        get
        {
            return declineText != null ? declineText.text : string.Empty;
        }
        set
        {
            if(declineText != null)
            {
                declineText.text = value;
            }
        }
    }

    /// <summary>
    /// Set only in Awake, from the last button whose type isn't Accept; null if there is none.
    /// </summary>
    public DarkenButton declineButton
    {
        get;
        private set;
    }

    public Sprite image
    {
        get
        {
            return imageImage != null ? imageImage.sprite : null;
        }
        set
        {
            if(imageImage != null)
            {
                // Null hides the image object without clearing its sprite, so the getter still
                // returns the earlier sprite.
                if(value == null)
                {
                    imageImage.gameObject.SetActive(false);
                }
                else
                {
                    imageImage.sprite = value;
                    imageImage.gameObject.SetActive(true);
                }
            }
        }
    }

    private void Awake()
    {
        // Parameterless GetComponentInChildren searches this object and its active children only.
        titleText = base.GetComponentInChildren<UserPromptTitle>().GetComponent<TextMeshProUGUI>();
        bodyText = base.GetComponentInChildren<UserPromptBody>().GetComponent<TextMeshProUGUI>();
        imageImage = base.GetComponentInChildren<UserPromptImage>().GetComponent<Image>();
        UserPromptButton[] userPromptButtons = base.GetComponentsInChildren<UserPromptButton>();
        // Accept buttons fill the accept slot, and any other buttonType fills the decline slot. If
        // two buttons share a kind, the later one found wins.
        foreach(UserPromptButton userPromptButton in userPromptButtons)
        {
            if(userPromptButton.buttonType == RatingsButton.Accept)
            {
                acceptText = userPromptButton.GetComponentInChildren<TextMeshProUGUI>();
                acceptButton = userPromptButton.GetComponent<DarkenButton>();
            }
            else
            {
                declineText = userPromptButton.GetComponentInChildren<TextMeshProUGUI>();
                declineButton = userPromptButton.GetComponent<DarkenButton>();
            }
        }
    }
}
