// Stand-in for UnityEngine's WWW: real HTTP through HttpClient, run on a task and reported done when it ends.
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
        internal byte[] body;
        internal string error;
        internal Dictionary<string, string> headers = new Dictionary<string, string>();

        static int inFlight;
        // Requests still running (frames wait a little for them rather than racing ahead).
        internal static bool AnyInFlight { get { return System.Threading.Volatile.Read(ref inFlight) > 0; } }

        internal static HttpExchange Start(string method, string url, byte[] postData, IDictionary<string, string> headers)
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
                x.done = true;
                System.Threading.Interlocked.Decrement(ref inFlight);
            });
            return x;
        }
    }

    // GET, or POST when postData is given; yields (as a CustomYieldInstruction) until done.
    public class WWW : CustomYieldInstruction, IDisposable
    {
        readonly HttpExchange x;
        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.url = url;
            x = HttpExchange.Start(postData != null ? "POST" : "GET", url, postData, headers);
        }
        public string url { get; }
        public bool isDone { get { return x.done; } }
        public float progress { get { return x.done ? 1f : x.progress; } }
        public string error { get { return x.done ? x.error : null; } }
        public byte[] bytes { get { return x.done ? x.body ?? new byte[0] : new byte[0]; } }
        public Dictionary<string, string> responseHeaders { get { return x.done ? x.headers : new Dictionary<string, string>(); } }
        public override bool keepWaiting { get { return !x.done; } }
        /// <summary>
        /// Dispose does nothing in this stub, so the request runs on to its end; Unity's WWW aborts
        /// an unfinished download when disposed.
        /// </summary>
        public void Dispose() { }
    }
}
