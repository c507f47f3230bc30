using System.Collections.Generic;
using UnityEngine;
using DORTATIA;
using DORTATIA.Config;

/// <summary>
/// The popup that offers a currency card offer with a message: its button buys the offer
/// (store/purchase) and closes the popup once the server has answered.
/// </summary>
public static class CurrencyPurchaseModel
{
	public static GenericPrefabModel CreateModel(CardOffer cardOffer, CurrencyOfferPurchaseView prefab, string message)
	{
		GenericPrefabModel model = new GenericPrefabModel("CurrencyPurchaseModal");
		model.title = message;
		model.prefab = prefab.gameObject;
		model.userInfo = cardOffer;
		model.configureCB = (GameObject inst, object userInfo) => {
			CurrencyOfferPurchaseView view = inst.GetComponent<CurrencyOfferPurchaseView>();
			view.Setup(cardOffer, message, string.Empty, null, new List<string>());
			view.button.Setup(param => view.StartCoroutine(Purchase(cardOffer)), cardOffer, "purchase-currency");
		};
		return model;
	}

	static System.Collections.IEnumerator Purchase(CardOffer cardOffer)
	{
		ThriftServer.Request request = new ThriftServer.Request
		{
			url = "store/purchase",
			payload = new DORTATIA.Protocol.PurchaseOfferRequest(cardOffer.CardOfferId, OfferType.Card)
		};
		ThriftServer.Response<DORTATIA.Protocol.PurchaseOfferResponse> response = ThriftServer.instance.QueueRequest<DORTATIA.Protocol.PurchaseOfferResponse>(request);
		while (!response.done)
		{
			yield return null;
		}
		ModalManager.instance.PopModal();
	}
}
