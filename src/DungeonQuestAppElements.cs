using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DORTATIA;
using DORTATIA.Config;

[RequireComponent(typeof(CountdownTimerDisplay))]
public class DungeonQuestTimer : DungeonQuestElement, IStaticLocalizer {
	private CountdownTimerDisplay timer;
	/// <summary>
	/// The quest and its elements can be set up more than once. When the event is missing or in any
	/// phase other than Main or Preview, the timer keeps its previous format and target time.
	/// </summary>
	private static LocalizedString DUNGEON_QUEST_ENDS_FORMAT = LocalizedString.Create("DUNGEON_QUEST_ENDS_FORMAT", "Ends: {0}");
	private static LocalizedString DUNGEON_QUEST_STARTS_FORMAT = LocalizedString.Create("DUNGEON_QUEST_STARTS_FORMAT", "Starts: {0}");

	private void Awake() {
		this.timer = this.GetComponent<CountdownTimerDisplay>();
	}

	public override void Setup(DungeonQuest dungeon, AssetLoader loader, List<object> textCache) {

		// The third argument is always false here and in DungeonQuestVisibility, so both
		// components see the same event info for a given quest.
		EventInfo eventInfo = UnlockUtils.GetEventInfo(dungeon.EventIds, dungeon.EventPhases, false);

		// Only display a timer for events in progress or events being previewed
		bool showTimer = false;
		string formatString = string.Empty;
		if(eventInfo != null) {
			switch(eventInfo.phase) {
				// If the event is the main phase, show the time remaining
				case EventPhase.Main: {
					showTimer = true;
					formatString = DUNGEON_QUEST_ENDS_FORMAT;
				}
				break;

				// If the event is in the preview phase, show the time until it starts
				case EventPhase.Preview: {
					showTimer = true;
					formatString = DUNGEON_QUEST_STARTS_FORMAT;
				}
				break;
			}
		}

		if(showTimer) {
			// Set the format string and endTime
			this.timer.formatString = formatString;
			// The same endTime field is the target in both phases, with only the label changing
			// between "Ends" and "Starts".
			this.timer.SetupWithTargetDateTime(eventInfo.endTime);
		}
	}
}

public class DungeonQuestVisibility : DungeonQuestElement {
	public bool ShowIfPreview;
	public bool ShowIfMain;
	public bool ShowIfRecap;

	public override void Setup(DungeonQuest dungeon, AssetLoader loader, List<object> textCache) {
		bool shouldShow = false;

		// When there is no event info, or its phase is not listed below, shouldShow stays false
		// and the object is hidden.
		EventInfo eventInfo = UnlockUtils.GetEventInfo(dungeon.EventIds, dungeon.EventPhases, false);

		if(eventInfo != null) {
			switch(eventInfo.phase) {
				case EventPhase.Main:
				shouldShow = this.ShowIfMain;
				break;
				case EventPhase.NonEvent:
				// Non events only have one phase, consider it the "main" phase
				shouldShow = true;
				break;
				case EventPhase.Preview:
				shouldShow = this.ShowIfPreview;
				break;
				case EventPhase.Recap:
				shouldShow = this.ShowIfRecap;
				break;
			}
		}

		this.gameObject.SetActive(shouldShow);
	}
}
