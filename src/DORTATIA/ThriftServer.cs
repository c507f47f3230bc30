using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Thrift.Protocol;
using Thrift.Transport;
using UnityEngine;
using DORTATIA.Protocol;
using DORTATIA.Protocol.Auth;
using PELDENOR;

namespace DORTATIA
{
    /// <summary>
    /// The game's link to its server. Each request is a POST to LocalConfig.ServerUrl + url whose
    /// body is the payload in the compact protocol; the answer is the response struct (HTTP 200) or an
    /// Error (HTTP 400). Requests are queued and sent one at a time, in the order queued. An answer
    /// that changed the profile carries the changed fields as a Player in the X-Profile-Update
    /// header (base64 of the compact protocol), merged before the response is done.
    /// </summary>
    public class ThriftServer : Singleton<ThriftServer>
    {
        public enum TraceLevel
        {
            None,
            Timestamp,
            Payload
        }

        /// <summary>
        /// Tries per round: a request whose connection fails this many times in a row gives up; a
        /// config download then waits for NetworkStatusManager.
        /// </summary>
        public static int requestAttempts = 4;

        public const string sessionTokenHeader = "X-Session-Token";
        public const string profileUpdateHeader = "X-Profile-Update";
        private const float defaultTimeout = 15f;
        private const float retryDelay = 1f;
        public const string gameId = "wom";
        public const string grantType = "dat";

        public NWSession activeSession { get; private set; }

        public bool IsAuthenticated
        {
            get { return activeSession != null && !activeSession.HasExpired(); }
        }

        public class Request
        {
            public string url { get; set; }
            public TBase payload { get; set; }
            public float customTimeout { get; set; }
            public bool hasCustomTimeout { get; set; }
            /// <summary>
            /// A failure of a muted request is not reported.
            /// </summary>
            public bool muteError { get; set; }
        }

        public class BaseResponse
        {
            /// <summary>
            /// Set once the request is over, whether it succeeded or not.
            /// </summary>
            public bool done { get; protected set; }
        }

        /// <summary>
        /// payload stays null when the request failed.
        /// </summary>
        public class Response<T> : BaseResponse where T : TBase, new()
        {
            public T payload { get; set; }
            public TBase payloadBase { get { return payload; } }

            public void Finish()
            {
                done = true;
            }
        }

        /// <summary>
        /// On a failure, error holds why and payload stays null.
        /// </summary>
        public class ResponseWithErrors<T> : Response<T> where T : TBase, new()
        {
            public Error error { get; set; }
        }

        private class QueuedRequest
        {
            public Request request;
            public Action<byte[]> succeeded;
            public Action<Error> failed;
        }

        private Queue<QueuedRequest> queue = new Queue<QueuedRequest>();
        private bool sending = false;

        /// <summary>
        /// Authenticates this device with its DAT and keeps the session the server grants. The DAT
        /// is persisted once the server has accepted it.
        /// </summary>
        public IEnumerator InitSession()
        {
            var authRequest = new AuthRequest(AuthManager.instance.deviceAuthToken.GetDAT(), gameId, grantType);
            var response = QueueRequest<AuthResponse>(new Request { url = Protocol_AuthConstants.AuthUrl, payload = authRequest });
            while (!response.done)
            {
                yield return null;
            }

            if (response.payload == null)
            {
                yield break;
            }

            activeSession = new NWSession(response.payload.SessionToken, response.payload.GamerId, (double)response.payload.Expires);
            AuthManager.instance.deviceAuthToken.PersistPendingAuthToken();
        }

        /// <summary>
        /// A failure is reported in the log unless the request is muted.
        /// </summary>
        public Response<T> QueueRequest<T>(Request request) where T : TBase, new()
        {
            var response = new Response<T>();
            Enqueue(request, bytes => {
                response.payload = Deserialize<T>(bytes);
                response.Finish();
            }, error => {
                if (!request.muteError)
                {
                    Debug.LogErrorFormat("Error {0}-{1}: {2}", error.ErrorReason, error.ErrorDetails, request.url);
                }
                response.Finish();
            });
            return response;
        }

        /// <summary>
        /// A failure is handed to the caller in the response's error, not reported.
        /// </summary>
        public ResponseWithErrors<T> QueueRequestWithErrors<T>(Request request) where T : TBase, new()
        {
            var response = new ResponseWithErrors<T>();
            Enqueue(request, bytes => {
                response.payload = Deserialize<T>(bytes);
                response.Finish();
            }, error => {
                response.error = error;
                response.Finish();
            });
            return response;
        }

        private void Enqueue(Request request, Action<byte[]> succeeded, Action<Error> failed)
        {
            queue.Enqueue(new QueuedRequest { request = request, succeeded = succeeded, failed = failed });
            if (!sending)
            {
                sending = true;
                StartCoroutine(SendQueued());
            }
        }

        private IEnumerator SendQueued()
        {
            while (queue.Count > 0)
            {
                yield return StartCoroutine(Send(queue.Peek()));
                queue.Dequeue();
            }
            sending = false;
        }

        /// <summary>
        /// A connection failure or timeout is tried again after a second, up to requestAttempts
        /// times; an HTTP 400 carries the server's Error and is not tried again.
        /// </summary>
        private IEnumerator Send(QueuedRequest queued)
        {
            Request request = queued.request;
            byte[] body = Serialize(request.payload);
            float timeout = request.hasCustomTimeout ? request.customTimeout : defaultTimeout;
            Error failure = null;

            for (int attempt = 1; attempt <= requestAttempts; attempt++)
            {
                if (attempt > 1)
                {
                    yield return new WaitForRealtimeSeconds(retryDelay);
                }

                var headers = new Dictionary<string, string>();
                headers["Content-Type"] = "application/x-thrift";
                if (activeSession != null)
                {
                    headers[sessionTokenHeader] = activeSession.sessionToken;
                }
                Trace(request, attempt);

                WWW www = new WWW(LocalConfig.ServerUrl + request.url, body, headers);
                float abortTime = Time.realtimeSinceStartup + timeout;
                while (!www.isDone && Time.realtimeSinceStartup < abortTime)
                {
                    yield return null;
                }

                if (!www.isDone)
                {
                    failure = new Error { ErrorReason = ErrorReason.Timeout, ErrorDetails = "No answer in " + timeout + " s" };
                }
                else if (www.error == null)
                {
                    byte[] bytes = www.bytes;
                    string profileUpdate = ResponseHeader(www, profileUpdateHeader);
                    NetworkStatusManager.instance.DisposeWWW(www);
                    if (profileUpdate != null)
                    {
                        ProfileManager.instance.ApplyUpdate(Deserialize<DORTATIA.Profile.Player>(Convert.FromBase64String(profileUpdate)));
                    }
                    queued.succeeded(bytes);
                    yield break;
                }
                else if (www.error.StartsWith("400"))
                {
                    Error error = Deserialize<Error>(www.bytes);
                    NetworkStatusManager.instance.DisposeWWW(www);
                    queued.failed(error);
                    yield break;
                }
                else
                {
                    failure = new Error { ErrorReason = ErrorReason.NetworkCommunication, ErrorDetails = www.error };
                }

                NetworkStatusManager.instance.DisposeWWW(www);
                Debug.LogWarningFormat("{0}: attempt {1} of {2} failed: {3}", request.url, attempt, requestAttempts, failure.ErrorDetails);
            }

            queued.failed(failure);
        }

        private static string ResponseHeader(WWW www, string name)
        {
            foreach (var header in www.responseHeaders)
            {
                if (string.Equals(header.Key, name, StringComparison.OrdinalIgnoreCase))
                {
                    return header.Value;
                }
            }
            return null;
        }

        private static void Trace(Request request, int attempt)
        {
            if (Constants.traceNetworkRequests == TraceLevel.None)
            {
                return;
            }
            string line = string.Format("[{0:HH:mm:ss.fff}] ThriftServer -> {1} (attempt {2})", DateTime.UtcNow, request.url, attempt);
            if (Constants.traceNetworkRequests == TraceLevel.Payload)
            {
                line += " " + request.payload;
            }
            Debug.Log(line);
        }

        private static byte[] Serialize(TBase payload)
        {
            var stream = new MemoryStream();
            var transport = new TStreamTransport(null, stream);
            payload.Write(new TCompactProtocol(transport));
            transport.Flush();
            return stream.ToArray();
        }

        private static T Deserialize<T>(byte[] bytes) where T : TBase, new()
        {
            var result = new T();
            result.Read(new TCompactProtocol(new TStreamTransport(new MemoryStream(bytes), null)));
            return result;
        }
    }
}
