namespace WM.MessageBus
{
  /// <summary>
  /// The in-game debug console's log: messages go to the engine log.
  /// </summary>
  public static class DebugConsole
  {
    public static void Log(object message) {
      UnityEngine.Debug.Log(message);
    }
  }
}
