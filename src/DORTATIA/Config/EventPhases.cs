namespace DORTATIA.Config {
	/// <summary>
	/// The span of an event's phases in which a config entry is live. None is 0, so an unset value
	/// means no phase at all.
	/// </summary>
	public enum EventPhases {
		None = 0,
		Preview = 1,
		PreviewMain = 2,
		PreviewMainRecap = 3,
		Main = 4,
		MainRecap = 5,
		Recap = 6,
	}
}
