using UnityEngine;
using System;
using System.Security.Cryptography;
using System.Text;

namespace PELDENOR
{
	/// <summary>
	/// Holds an anonymous per-device token (DAT) and the SHA1 of the last token seen. A new token
	/// is first staged as pending and is written to native storage only by PersistPendingAuthToken.
	/// </summary>
	public class NWDeviceAuthToken
	{

        // used to stage a DAT that might be rolled back later.
        string pendingDAT = null;
        /// <summary>
        /// Lowercase hex SHA1 of the most recent token read, persisted or reset. It is null until a
        /// token is seen, and null again after ResetAuthToken.
        /// </summary>
        string cachedSHA1;

        /// <summary>
        /// Platform backend that reads, writes, deletes and creates tokens.
        /// </summary>
        private abstract class NWDeviceAuthTokenImpl
        {

            protected NWDeviceAuthTokenImpl()
            {
            }

            public abstract String deviceAuthToken { get; }
            public abstract String cachedDeviceAuthToken { get; }
            public abstract String ResetAuthToken();
            public abstract void StoreDeviceAuthToken(String newDAT);
            public abstract void DeleteDeviceAuthToken();
            public abstract String GenerateDeviceAuthToken();
        }

        /// <summary>
        /// Device auth token Android implementation.
        /// </summary>
        private class NWDeviceAuthTokenImplAndroid : NWDeviceAuthTokenImpl
        {
            private AndroidJavaClass _datPluginClass = null;

            /// <summary>
            /// The Java class is looked up on first access and then reused.
            /// </summary>
            private AndroidJavaClass datPluginClass
            {
                get
                {
                    if (_datPluginClass == null)
                    {
                        _datPluginClass = new AndroidJavaClass("com.garrenex.nwdeviceauthtoken.NWDeviceAuthToken");
                    }

                    return _datPluginClass;
                }
            }

            private AndroidJavaObject datPlugin
            {
                get
                {
                    // The plugin singleton is fetched on every access. A null result makes store,
                    // read and delete do nothing.
                    return datPluginClass.CallStatic<AndroidJavaObject>("Instance");
                }
            }

            /// <summary>
            /// Returns the stored token. When none is stored, it creates a new GUID, stores it and
            /// returns it.
            /// </summary>
            public override String deviceAuthToken
            {
                get
                {
                    String _deviceAuthToken = cachedDeviceAuthToken;
                    if (_deviceAuthToken == null)
                    {
                        _deviceAuthToken = GenerateAuthToken();
                        StoreDeviceAuthToken(_deviceAuthToken);
                    }
                    return _deviceAuthToken;
                }
            }

            public override String cachedDeviceAuthToken
            {
                get
                {
                    // Native storage may return null or empty when nothing is stored, and both are
                    // reported as null.
                    String _deviceAuthToken = RetrieveAuthToken();

                    // Check if we got a good return
                    if (_deviceAuthToken == null || _deviceAuthToken.Length == 0)
                    {
                        _deviceAuthToken = null;
                    }
                    return _deviceAuthToken;
                }
            }

            /// <summary>
            /// Delete runs before store, so the new GUID is the value left in storage.
            /// </summary>
            public override String ResetAuthToken()
            {
                DeleteAuthToken();
                String newAuthToken = GenerateAuthToken();
                StoreDeviceAuthToken(newAuthToken);
                return newAuthToken;
            }

            /// <summary>
            /// A null token is ignored, so it never overwrites what is stored.
            /// </summary>
            public override void StoreDeviceAuthToken(String dat)
            {
                if (dat != null)
                {
                    AndroidJavaObject plugin = datPlugin;
                    if (plugin != null)
                    {
                        plugin.Call("StoreDeviceAuthToken", dat);
                    }
                }
            }

            public override void DeleteDeviceAuthToken()
            {
                DeleteAuthToken();
            }

            public override String GenerateDeviceAuthToken()
            {
                // A GUID in its default form: 36 characters, lowercase hex with hyphens.
                return Guid.NewGuid().ToString();
            }

            private String GenerateAuthToken()
            {

                return System.Guid.NewGuid().ToString();
            }

            private String RetrieveAuthToken()
            {
                String _deviceAuthToken = null;
                AndroidJavaObject plugin = datPlugin;
                if (plugin != null)
                {
                    _deviceAuthToken = plugin.Call<String>("RetrieveDeviceAuthToken");
                }
                return _deviceAuthToken;
            }

            private void DeleteAuthToken()
            {
                AndroidJavaObject plugin = datPlugin;
                if (plugin != null)
                {
                    plugin.Call("DeleteDeviceAuthToken");
                }
            }
        }

        /// <summary>
        /// Backend without storage. cachedDeviceAuthToken is always null, so every read of
        /// deviceAuthToken yields a fresh GUID.
        /// </summary>
        private class NWDeviceAuthTokenImplDefault : NWDeviceAuthTokenImpl
        {

            public NWDeviceAuthTokenImplDefault()
            {
            }

            public override String deviceAuthToken
            {
                get
                {
                    String _deviceAuthToken = cachedDeviceAuthToken;
                    {
                        if (_deviceAuthToken == null)
                        {
                            String dummyToken = null;
                            if (dummyToken != null)
                            {
                                _deviceAuthToken = dummyToken; // use this when testing
                            }
                            else
                            {
                                // generate
                                _deviceAuthToken = Guid.NewGuid().ToString();
                            }
                            StoreDeviceAuthToken(_deviceAuthToken);   // always store because its generated
                            Debug.Log("DAT generated");
                        }
                        return _deviceAuthToken;
                    }
                }

            }

            public override String cachedDeviceAuthToken
            {
                get
                {
                    return null;
                }
            }

            public override String ResetAuthToken()
            {
                String newToken = Guid.NewGuid().ToString();
                Debug.Log("Reset DAT");
                return newToken;
            }

            public override void StoreDeviceAuthToken(String newDAT)
            {
            }

            public override void DeleteDeviceAuthToken()
            {
            }

            public override String GenerateDeviceAuthToken()
            {
                String _deviceAuthToken = null;
                if (_deviceAuthToken == null)
                {
                    _deviceAuthToken = Guid.NewGuid().ToString();
                }
                return _deviceAuthToken;
            }

        }

        /// <summary>
        /// The Android backend is chosen unconditionally.
        /// </summary>
        private NWDeviceAuthTokenImpl impl = new NWDeviceAuthTokenImplAndroid();

        public NWDeviceAuthToken()
        {
            cachedSHA1 = null;
        }

        /// <summary>
        /// Gets a flag indicating whether this device has a pending authentication token, and will thus switch to that token upon persistence
        /// </summary>
        public bool hasPendingToken
        {
            // The pending token stays set until PersistPendingAuthToken stores it. ResetAuthToken
            // does not clear it.
            get { return pendingDAT != null; }
        }

        /// <summary>
        /// Gets the cached pending auth token, if one exists, or the persisted authentication token otherwise. Note that
        /// this call may return null if no token has been generated or set.
        /// </summary>
        public string cachedOrPendingDAT
        {
            get
            {
                // Pending wins over stored, so callers see the token that the next persist will
                // write.
                if (hasPendingToken)
                {
                    return pendingDAT;
                }
                else
                {
                    return cachedDAT;
                }
            }
        }

        /// <summary>
        /// Gets the device authentication token, from cache, if cached, or null if not cached. Note, that
        /// this call may return null if no token has been generated or set.
        /// </summary>
        public string cachedDAT
        {
            get
            {
                // Reading the stored token also refreshes the hash. A null read leaves the
                // previous hash in place.
                string dat = impl.cachedDeviceAuthToken;
                if (dat != null)
                {
                    RefreshSHA1(dat);
                }
                return dat;
            }
        }

        /// <summary>
        /// Explicitly generates a new device authentication token (DAT) and stores it in a temporary holding, 
        /// which can be persisted by calling the <see cref="PersistPendingAuthToken"/> method. If a pending DAT already exists, it will be returned 
        /// instead of generating a new one. If the DAT was persisted in the past, this pending DAT must exactly match the one that 
        /// was used initially. If a completely new DAT is desired, call the <see cref="ResetAuthToken"/>.
        /// </summary>
        /// <returns>string - The token value</returns>
        public string GenerateDAT()
        {

            // Repeated calls return the same pending token until it is persisted.
            if (pendingDAT == null)
            {
                pendingDAT = impl.GenerateDeviceAuthToken();
            }

            return pendingDAT;
        }

        /// <summary>
        /// Will get the device auth token if exists; else, it will generate a pending one.
        /// </summary>
        /// <returns>string - The device auth token</returns>
        public string GetDAT()
        {
            string dat = impl.cachedDeviceAuthToken;
            // With nothing stored, this falls back to a pending token instead of writing one.
            if (dat == null)
            {
                dat = GenerateDAT();
            }

            // The hash follows whichever token is returned, stored or pending.
            RefreshSHA1(dat);

            return dat;
        }

        /// <summary>
        /// Will get the cached SHA1 hash of the device auth token (DAT). If no DAT has been issued, NULL will be returned.
        /// </summary>
        /// <returns>string - The SHA1 hash of the device auth token</returns>
        public string GetSHA1()
        {
            // Never computed here. It only changes through cachedDAT, GetDAT,
            // PersistPendingAuthToken and ResetAuthToken.
            return cachedSHA1;
        }


        /// <summary>
        /// Will delete the persisted device auth token.
        /// Use with caution!
        /// </summary>
        public void ResetAuthToken()
        {
            impl.DeleteDeviceAuthToken();
            // Clears the cached hash but keeps any pending token.
            RefreshSHA1(null);
        }

        public void PersistPendingAuthToken()
        {
            if (pendingDAT != null)
            {
                // Store, hash, then clear pending. After this, cachedOrPendingDAT reads the stored
                // value.
                impl.StoreDeviceAuthToken(pendingDAT);
                RefreshSHA1(pendingDAT);
                pendingDAT = null;
            }
        }

        /// <summary>
        /// Null or empty input clears the cache. An equal hash leaves it unchanged.
        /// </summary>
        private void RefreshSHA1(string dat)
        {
            String sha1 = ComputeSHA1(dat);
            if (sha1 == null)
            {
                cachedSHA1 = null;
            }
            else
            {
                if (!sha1.Equals(cachedSHA1))
                {
                    cachedSHA1 = sha1;
                }
            }
        }

        private String ComputeSHA1(String dat)
        {
            if (dat != null && dat.Length > 0)
            {
                System.Security.Cryptography.SHA1Managed sha1 = new System.Security.Cryptography.SHA1Managed();
                // A SHA1 digest is 20 bytes, so the hex result is always 40 characters.
                byte[] bytes = sha1.ComputeHash(Encoding.UTF8.GetBytes(dat));

                StringBuilder result = new StringBuilder();
                for (int i = 0; i < bytes.Length; i++)
                {
                    // "x2" pads each byte to two digits, for example 0x0a becomes "0a".
                    result.Append(bytes[i].ToString("x2"));
                }

                return result.ToString();
            }

            return null;
        }

	}

}
