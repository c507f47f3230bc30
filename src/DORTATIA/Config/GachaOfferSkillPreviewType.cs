/*
 * Declares three skill preview choices: Hide, Battle and Leader.
 */
using UnityEngine;

namespace DORTATIA.Config
{
	public enum GachaOfferSkillPreviewType
	{
		Hide,
		Battle,
		Leader,
	}
}
