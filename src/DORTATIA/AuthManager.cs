using System;
using System.Collections;
using UnityEngine;
using DORTATIA.Protocol;
using PELDENOR;

namespace DORTATIA
{
    /// <summary>
    /// Owns this device's auth token (DAT), which ThriftServer.InitSession signs in with, and
    /// brings the player's profile and config in once the session exists.
    /// </summary>
    public class AuthManager : Singleton<AuthManager>
    {
        public NWDeviceAuthToken deviceAuthToken { get; private set; }

        /// <summary>
        /// Reads the stored DAT, or stages a new one, so its SHA1 is known from here on.
        /// </summary>
        public void InitializeDAT()
        {
            deviceAuthToken = new NWDeviceAuthToken();
            deviceAuthToken.GetDAT();
        }

        /// <summary>
        /// Fetches the profile, loads the config it names (a relative url is taken against the
        /// server's), then merges the profile, which needs the config in place. A failed fetch
        /// has been reported and leaves both unloaded.
        /// </summary>
        public IEnumerator PerformPostAuthUpdate()
        {
            var request = new ThriftServer.Request { url = ProtocolConstants.ProfileFetchRequestUrl, payload = new ProfileFetchRequest() };
            var response = ThriftServer.instance.QueueRequest<ProfileFetchResponse>(request);
            while (!response.done)
            {
                yield return null;
            }
            if (response.payload == null)
            {
                yield break;
            }

            string configUrl = new Uri(new Uri(LocalConfig.ServerUrl), response.payload.ConfigUrl).ToString();
            yield return StartCoroutine(ConfigManager.instance.Init(configUrl, response.payload.ConfigVersion));

            ProfileManager.instance.ApplyUpdate(response.payload.Player);
        }

        /// <summary>
        /// The answer of the last account link; null when no link could be asked for.
        /// </summary>
        public ThriftServer.ResponseWithErrors<DORTATIA.Protocol.Auth.AuthResponse> accountLinkResponse { get; private set; }

        /// <summary>
        /// Links the account to the player's Google Play sign-in. The sign-in comes from the Google
        /// Play plugin, which this build does not carry, so there is nothing to link and the
        /// response stays null.
        /// </summary>
        public IEnumerator LinkGooglePlay(bool force)
        {
            accountLinkResponse = null;
            yield break;
        }

        /// <summary>
        /// Asks the server to reset this player's account to a new one; the account is named by
        /// the DAT, game id and grant type, as in the auth request.
        /// </summary>
        public IEnumerator DebugResetAccount()
        {
            var payload = new DORTATIA.Protocol.Debug.ResetAccountRequest(deviceAuthToken.GetDAT(), ThriftServer.gameId, ThriftServer.grantType);
            var request = new ThriftServer.Request { url = DORTATIA.Protocol.Debug.Protocol_DebugConstants.ResetAccountUrl, payload = payload };
            var response = ThriftServer.instance.QueueRequest<DORTATIA.Protocol.Debug.ResetAccountResponse>(request);
            while (!response.done)
            {
                yield return null;
            }
        }
    }
}
