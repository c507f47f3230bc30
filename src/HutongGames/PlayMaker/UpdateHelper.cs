using UnityEngine;

namespace HutongGames.PlayMaker
{
	public class UpdateHelper
	{	
		/// <summary>
		/// Has no body, so calling it changes nothing about the Fsm.
		/// </summary>
		public static void SetDirty(Fsm fsm)
		{
		}
	}
}
