/*
 * Shows or hides the GameObject by event phase. NonEvent always shows it, while Main, Preview and
 * Recap follow their matching flag; a null event info or any other phase hides it.
 */
using UnityEngine;

public class EventInfoVisibility : EventInfoElement {
	public bool ShowIfPreview;
	public bool ShowIfMain;
	public bool ShowIfRecap;

	// Takes the event info and determines if it should be displayed or not.
	public override void Setup(EventInfo eventInfo) {
		bool isVisible = false;

		if (eventInfo != null) {
			switch (eventInfo.phase) {
			case DORTATIA.Config.EventPhase.Main:
				isVisible = ShowIfMain;
				break;
			case DORTATIA.Config.EventPhase.NonEvent:
				isVisible = true;
				break;
			case DORTATIA.Config.EventPhase.Preview:
				isVisible = ShowIfPreview;
				break;
			case DORTATIA.Config.EventPhase.Recap:
				isVisible = ShowIfRecap;
				break;
			}
		}

		gameObject.SetActive(isVisible);
	}
}
