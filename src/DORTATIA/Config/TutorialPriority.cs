/*
 * Tutorial priorities: Hidden 0, Main 1, High 2, Default 4 and Low 8.
 */
namespace DORTATIA.Config {
	public enum TutorialPriority {
		Hidden=0,
		Main,
		High,
		Default=4,
		Low=8,
	}
}
