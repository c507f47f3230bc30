using UnityEngine;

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

        public enum RegistrationState
        {
            NotRegistered,
            Registering,
            RegisterCompleted,
            RegisterFailed,
        }

        /// <summary>
        /// Handed out by RegisterForRemoteNotifications; done once registration has ended either way.
        /// </summary>
        public class RegistrationTracker
        {
            public bool done;
        }

        /// <summary>
        /// The player's opt-in, as the notification prompt stores it.
        /// </summary>
        private const string PUSH_ENABLED_KEY = "PushNotificationsEnabled";

        public RegistrationState registrationState { get; private set; }

        /// <summary>
        /// The device's push token once registration has completed; null before.
        /// </summary>
        public string gcmToken { get; private set; }

        public bool remoteNotificationsAllowed
        {
            get { return PlayerPrefs.GetInt(PUSH_ENABLED_KEY, 0) == 1; }
        }

        /// <summary>
        /// Asks the device's push service for a token. The token comes from the push plugin, which
        /// this build does not carry, so registration ends at once, failed, with no token.
        /// </summary>
        public RegistrationTracker RegisterForRemoteNotifications()
        {
            RegistrationTracker tracker = new RegistrationTracker();
            gcmToken = null;
            registrationState = RegistrationState.RegisterFailed;
            tracker.done = true;
            return tracker;
        }
    }
}
