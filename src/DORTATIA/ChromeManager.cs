namespace DORTATIA
{
    /// <summary>
    /// The app-wide interface around every scene. Start-up waits for isInitialized before it goes
    /// past the session.
    /// </summary>
    public class ChromeManager : Singleton<ChromeManager>
    {
        public bool isInitialized { get; private set; }

        private void Start()
        {
            isInitialized = true;
        }
    }
}
