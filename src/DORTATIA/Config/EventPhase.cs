namespace DORTATIA.Config {
	/// <summary>
	/// The phase an EventInfo reports. NonEvent is an entry tied to no event: it is live at all
	/// times and has no end. The screens call that state by several names (None, Unlimited, Unlock,
	/// OOB), which all stand for NonEvent.
	/// </summary>
	public enum EventPhase {
		NonEvent = 0,
		Preview = 1,
		Main = 2,
		Recap = 3,

		None = NonEvent,
		Unlimited = NonEvent,
		Unlock = NonEvent,
		OOB = NonEvent,
	}
}
