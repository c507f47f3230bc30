using System.Collections;
using UnityEngine;

/// <summary>
/// The battle's sound: the mission's music starts when the battle is set up.
/// </summary>
public class BattleAudioPlayer : MonoBehaviour
{
    public IEnumerator Setup()
    {
        NWAudioManager.instance.PlayAudio(NWAudioManager.DefaultFadeAudioSetting(), BattleController.instance.model.Mission.MusicAssetId);
        yield break;
    }
}
