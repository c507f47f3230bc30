using System.Collections;
using System.Collections.Generic;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Protocol;

/// <summary>
/// Opening the crates the player holds: each is redeemed with the server, and what they held is
/// shown in one rewards modal.
/// </summary>
public class CrateUtils
{
	/// <summary>
	/// True when the player holds a crate and no modal is up (the rewards modal would stack on it).
	/// </summary>
	public static bool CanRedeemCrates(List<SceneRecord> modalStack)
	{
		return modalStack.Count == 0 && HeldCrateIds().Count > 0;
	}

	/// <summary>
	/// Redeems every crate held, one request per crate, then pushes the rewards modal titled with
	/// the first crate's name. Ends at once when none is held; a failed request stops the rest, and
	/// the modal shows what was redeemed before it.
	/// </summary>
	public static IEnumerator Redeem()
	{
		var rewards = new List<PurchaseReward>();
		string firstCrateId = null;
		bool failed = false;
		foreach (string crateId in HeldCrateIds())
		{
			for (int i = 0, count = ProfileManager.Player.Crates[crateId]; i < count && !failed; i++)
			{
				var request = new ThriftServer.Request() { url = ProtocolConstants.CrateRedeemUrl, payload = new CrateRedeemRequest(crateId) };
				var response = Singleton<ThriftServer>.instance.QueueRequest<PurchasePack>(request);
				while (!response.done)
				{
					yield return null;
				}
				if (response.payload == null)
				{
					failed = true;
					break;
				}
				firstCrateId = firstCrateId ?? crateId;
				rewards.AddRange(response.payload.Rewards);
			}
		}

		if (rewards.Count > 0)
		{
			LocalizedString body = rewards.Count > 1 ? LocalizedStoreStrings.STORE_PURCHASE_RECEIVED_BODY_PLURAL : LocalizedStoreStrings.STORE_PURCHASE_RECEIVED_BODY_SINGULAR;
			var confirmModel = new HorizontalRewardsModel(ConfigManager.Data.Crates[firstCrateId].Display, body, LocalizedStoreStrings.STORE_MODAL_CONFIRM, rewards);
			Singleton<ModalManager>.instance.PushModal(confirmModel);
		}
	}

	/// <summary>
	/// The ids of the crates the player holds at least one of.
	/// </summary>
	private static List<string> HeldCrateIds()
	{
		var ids = new List<string>();
		if (ProfileManager.Player.Crates != null)
		{
			foreach (var crate in ProfileManager.Player.Crates)
			{
				if (crate.Value > 0)
				{
					ids.Add(crate.Key);
				}
			}
		}
		return ids;
	}
}
