namespace DORTATIA
{
    /// <summary>
    /// Push notifications. Made at the end of start-up; Instance() gives the one instance.
    /// </summary>
    public class NotificationManager
    {
        private static NotificationManager _instance;

        public static NotificationManager Instance()
        {
            if (_instance == null)
            {
                _instance = new NotificationManager();
            }
            return _instance;
        }
    }
}
