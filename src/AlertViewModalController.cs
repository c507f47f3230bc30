using System.Collections;
using UnityEngine;
using TMPro;

/// <summary>
/// Shows an AlertViewModalModel: its title, body and a button for each button info (and the close
/// button when showCloseButton), in the alert's view loaded into the panel. A tapped button calls
/// its callback with its param; the callback decides whether the alert closes.
/// </summary>
public class AlertViewModalController : ModalController<AlertViewModalModel>
{
	public RectTransform panel; //publicly assignable

	public override IEnumerator SetupLayout()
	{
		RectTransform view = GameObject.Instantiate(Resources.Load<RectTransform>("Alerts/AlertView"));
		view.SetParentAndFill(panel);

		view.Find("title").GetComponent<TextMeshProUGUI>().text = model.title;
		view.Find("body").GetComponent<TextMeshProUGUI>().text = model.body;

		// The view's button is the template of each button, in the model's order.
		Transform template = view.Find("buttons/button");
		foreach (AlertViewModalModel.AlertViewButtonInfo info in model.buttonInfo)
		{
			Transform button = GameObject.Instantiate(template, template.parent);
			TextMeshProUGUI text = button.GetComponentInChildren<TextMeshProUGUI>();
			text.text = info.text;
			text.fontStyle = info.fontStyle;
			button.GetComponent<DarkenButton>().Setup(info.callback, info.param);
		}
		GameObject.Destroy(template.gameObject);

		DarkenButton closeButton = view.Find("close").GetComponent<DarkenButton>();
		closeButton.gameObject.SetActive(model.showCloseButton);
		closeButton.Setup(model.closeButtonCallback);

		yield break;
	}
}
