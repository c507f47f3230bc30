// Stand-in for UnityEngine's WWW and UnityWebRequest: real HTTP through HttpClient, run on a task and reported done when it ends.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    static class Http
    {
        internal static readonly HttpClient Client = new HttpClient { Timeout = TimeSpan.FromSeconds(60) };
    }

    // Outcome of one HTTP exchange, filled by the task.
    sealed class HttpExchange
    {
        internal volatile bool done;
        internal float progress;
        internal long status;
        internal byte[] body;
        internal string error;
        internal Dictionary<string, string> headers = new Dictionary<string, string>();

        static int inFlight;
        // Requests still running (frames wait a little for them rather than racing ahead).
        internal static bool AnyInFlight { get { return System.Threading.Volatile.Read(ref inFlight) > 0; } }

        internal static HttpExchange Start(string method, string url, byte[] postData, IDictionary<string, string> headers, Action<HttpExchange> finished = null)
        {
            var x = new HttpExchange();
            System.Threading.Interlocked.Increment(ref inFlight);
            Task.Run(async () =>
            {
                try
                {
                    var req = new HttpRequestMessage(new HttpMethod(method), url);
                    if (postData != null) req.Content = new ByteArrayContent(postData);
                    if (headers != null)
                        foreach (var kv in headers)
                        {
                            if (!req.Headers.TryAddWithoutValidation(kv.Key, kv.Value))
                            {
                                req.Content ??= new ByteArrayContent(new byte[0]);
                                req.Content.Headers.Remove(kv.Key);
                                req.Content.Headers.TryAddWithoutValidation(kv.Key, kv.Value);
                            }
                        }
                    if (postData != null && (headers == null || !headers.Keys.Any(k => k.Equals("Content-Type", StringComparison.OrdinalIgnoreCase))))
                        req.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
                    x.progress = 0.1f;
                    using (var resp = await Http.Client.SendAsync(req).ConfigureAwait(false))
                    {
                        x.status = (long)resp.StatusCode;
                        foreach (var h in resp.Headers.Concat(resp.Content.Headers))
                            x.headers[h.Key.ToUpperInvariant()] = string.Join(", ", h.Value);
                        x.body = await resp.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                        if (!resp.IsSuccessStatusCode) x.error = (int)resp.StatusCode + " " + resp.ReasonPhrase;
                    }
                }
                catch (Exception e)
                {
                    x.error = e is TaskCanceledException ? "Request timeout" : e.InnerException?.Message ?? e.Message;
                    x.body ??= new byte[0];
                }
                x.progress = 1f;
                finished?.Invoke(x);
                x.done = true;
                System.Threading.Interlocked.Decrement(ref inFlight);
            });
            return x;
        }
    }

    public class WWWForm
    {
        readonly List<string> parts = new List<string>();
        public Dictionary<string, string> headers { get { return new Dictionary<string, string> { { "Content-Type", "application/x-www-form-urlencoded" } }; } }
        public byte[] data { get { return Encoding.UTF8.GetBytes(string.Join("&", parts)); } }
        public void AddField(string fieldName, string value) { parts.Add(Uri.EscapeDataString(fieldName) + "=" + Uri.EscapeDataString(value ?? "")); }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
    }

    // GET, or POST when postData is given; yields (as a CustomYieldInstruction) until done.
    public class WWW : CustomYieldInstruction, IDisposable
    {
        readonly HttpExchange x;
        public WWW(string url) : this(url, (byte[])null, null) { }
        public WWW(string url, WWWForm form) : this(url, form.data, form.headers) { }
        public WWW(string url, byte[] postData) : this(url, postData, null) { }
        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.url = url;
            x = HttpExchange.Start(postData != null ? "POST" : "GET", url, postData, headers);
        }
        public string url { get; }
        public bool isDone { get { return x.done; } }
        public float progress { get { return x.done ? 1f : x.progress; } }
        public float uploadProgress { get { return progress; } }
        public string error { get { return x.done ? x.error : null; } }
        public byte[] bytes { get { return x.done ? x.body ?? new byte[0] : new byte[0]; } }
        public string text { get { return Encoding.UTF8.GetString(bytes); } }
        public Dictionary<string, string> responseHeaders { get { return x.done ? x.headers : new Dictionary<string, string>(); } }
        public Texture2D texture { get { return new Texture2D(1, 1); } }
        public override bool keepWaiting { get { return !x.done; } }
        public void Dispose() { }
    }
}

namespace UnityEngine.Networking
{
    public class DownloadHandler : IDisposable
    {
        internal byte[] received;
        public byte[] data { get { return received; } }
        public string text { get { return received == null ? null : System.Text.Encoding.UTF8.GetString(received); } }
        public bool isDone { get; internal set; }
        public void Dispose() { }
    }
    public class DownloadHandlerBuffer : DownloadHandler { }
    public class UploadHandler : IDisposable
    {
        internal byte[] payload;
        public byte[] data { get { return payload; } }
        public string contentType { get; set; }
        public void Dispose() { }
    }
    public class UploadHandlerRaw : UploadHandler { public UploadHandlerRaw(byte[] data) { payload = data; } }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        public UnityWebRequest webRequest { get; internal set; }
    }

    public class UnityWebRequest : IDisposable
    {
        public const string kHttpVerbGET = "GET";
        public const string kHttpVerbPOST = "POST";
        readonly Dictionary<string, string> requestHeaders = new Dictionary<string, string>();
        UnityEngine.HttpExchange x;

        public UnityWebRequest() { }
        public UnityWebRequest(string url) { this.url = url; }
        public UnityWebRequest(string url, string method) { this.url = url; this.method = method; }
        public UnityWebRequest(string url, string method, DownloadHandler downloadHandler, UploadHandler uploadHandler)
        {
            this.url = url; this.method = method; this.downloadHandler = downloadHandler; this.uploadHandler = uploadHandler;
        }

        public string url { get; set; }
        public string method { get; set; } = kHttpVerbGET;
        public int timeout { get; set; }
        public DownloadHandler downloadHandler { get; set; }
        public UploadHandler uploadHandler { get; set; }
        public bool isDone { get { return x != null && x.done; } }
        public string error { get { return isDone ? x.error : null; } }
        public float downloadProgress { get { return x == null ? 0f : x.done ? 1f : x.progress; } }
        public float uploadProgress { get { return downloadProgress; } }

        public static UnityWebRequest Get(string uri) { return new UnityWebRequest(uri, kHttpVerbGET, new DownloadHandlerBuffer(), null); }
        public static UnityWebRequest Post(string uri, string postData)
        {
            var r = new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), new UploadHandlerRaw(System.Text.Encoding.UTF8.GetBytes(postData ?? "")));
            r.SetRequestHeader("Content-Type", "application/x-www-form-urlencoded");
            return r;
        }
        public static UnityWebRequest Post(string uri, UnityEngine.WWWForm form)
        {
            var r = new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), new UploadHandlerRaw(form.data));
            r.SetRequestHeader("Content-Type", "application/x-www-form-urlencoded");
            return r;
        }

        public void SetRequestHeader(string name, string value) { requestHeaders[name] = value; }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            var op = new UnityWebRequestAsyncOperation { webRequest = this };
            var headers = new Dictionary<string, string>(requestHeaders);
            if (uploadHandler != null && uploadHandler.contentType != null && !headers.ContainsKey("Content-Type"))
                headers["Content-Type"] = uploadHandler.contentType;
            x = UnityEngine.HttpExchange.Start(method, url, uploadHandler?.data, headers, done =>
            {
                if (downloadHandler != null) { downloadHandler.received = done.body; downloadHandler.isDone = true; }
            });
            Watch(op);
            return op;
        }
        public UnityWebRequestAsyncOperation Send() { return SendWebRequest(); }

        // The operation reports done once the exchange ends (polled by a task; its completion is seen by coroutines).
        async void Watch(UnityWebRequestAsyncOperation op)
        {
            while (!x.done) await System.Threading.Tasks.Task.Delay(5).ConfigureAwait(false);
            op.done = true;
        }

        public void Dispose() { }
    }
}
