using UnityEngine;

/// <summary>
/// Marks the text of a chat or log row whose preferred height sizes the row.
/// </summary>
[RequireComponent(typeof(TMPro.TextMeshProUGUI))]
public class GuildChatMessageSizingText : MonoBehaviour
{
}
