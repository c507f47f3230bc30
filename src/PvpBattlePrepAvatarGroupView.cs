using System.Collections.Generic;
using DORTATIA.Profile;

/// <summary>
/// The players facing each other in battle prep, one avatar per player in the order given; avatars
/// beyond the list are hidden.
/// </summary>
public class PvpBattlePrepAvatarGroupView : UnityEngine.MonoBehaviour
{
    public SocialBasicInfoView[] avatars = new SocialBasicInfoView[0];

    public void Setup(List<SocialBasicInfo> infos, AssetLoader loader, List<string> withTemplates)
    {
        for (int i = 0; i < avatars.Length; i++)
        {
            bool shown = i < infos.Count;
            avatars[i].gameObject.SetActive(shown);
            if (shown)
            {
                avatars[i].Setup(infos[i], loader, withTemplates);
            }
        }
    }
}
