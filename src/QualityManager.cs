using System.Collections.Generic;
using UnityEngine;
using DORTATIA.Config;

/// <summary>
/// Whether this device runs the costly battle effects (depth of field, ambient FX): the config
/// lists device models per platform with On or Off; a device not listed (or Ignore) gets them.
/// </summary>
public class QualityManager : Singleton<QualityManager>
{
	public bool HighQuality
	{
		get
		{
			if (ConfigManager.Data == null)
			{
				return true;
			}
			List<QualitySetting> settings = Application.platform == RuntimePlatform.IPhonePlayer
				? ConfigManager.Data.QualitySettingsiOS : ConfigManager.Data.QualitySettingsAndroid;
			if (settings != null)
			{
				foreach (QualitySetting setting in settings)
				{
					if (setting.DeviceModel == SystemInfo.deviceModel && setting.Choice != QualitySettingChoice.Ignore)
					{
						return setting.Choice == QualitySettingChoice.On;
					}
				}
			}
			return true;
		}
	}

	public bool UseDepthOfField
	{
		get { return HighQuality; }
	}

	public bool CombatAmbientFX
	{
		get { return HighQuality; }
	}
}
