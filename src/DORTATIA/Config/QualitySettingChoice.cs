/*
 * Three-way quality setting: Ignore (zero, the default), On or Off.
 */
namespace DORTATIA.Config
{
	public enum QualitySettingChoice
	{
		Ignore,
		On,
		Off,
	}
}
