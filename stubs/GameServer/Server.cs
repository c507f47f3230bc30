// Stands in for the game server: an HTTP listener on 127.0.0.1 that answers the game's urls in its wire format.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.Json;
using System.Threading;

namespace GameServer
{
    /// <summary>
    /// Marks a static handler <c>object Name(Call call)</c> in this assembly as the answer to a url.
    /// The request body is read as <c>RequestType</c> (a full type name of the game's generated
    /// protocol struct); the handler returns the response struct.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class UrlAttribute : Attribute
    {
        public UrlAttribute(string url, string requestType)
        {
            Url = url;
            RequestType = requestType;
        }

        public string Url { get; private set; }
        public string RequestType { get; private set; }
    }

    /// <summary>A failure answered as HTTP 400 with a DORTATIA.Protocol.Error.</summary>
    public class ServerError : Exception
    {
        public ServerError(string reason, string details) : base(details)
        {
            Reason = reason;
        }

        /// <summary>A member name of DORTATIA.Protocol.ErrorReason.</summary>
        public string Reason { get; private set; }
    }

    /// <summary>One request as a handler sees it.</summary>
    public class Call
    {
        public Server Server { get; set; }
        public PlayerState State { get; set; }
        public object Request { get; set; }

        /// <summary>
        /// The profile changes of this call (a DORTATIA.Profile.Player holding only the changed
        /// fields, see PlayerState.Update), sent base64-encoded in TCompactProtocol in the response
        /// header "X-Profile-Update" for the client to apply through ProfileManager.ApplyUpdate.
        /// </summary>
        public object ProfileUpdate { get; set; }
    }

    public class Server
    {
        public const string DataFolderName = "GameServer/data";

        private HttpListener listener;
        private Thread thread;
        private PlayerState state;
        private byte[] configBytes;
        private readonly Dictionary<string, KeyValuePair<UrlAttribute, MethodInfo>> routes =
            new Dictionary<string, KeyValuePair<UrlAttribute, MethodInfo>>();

        public Server()
        {
            DataFolder = Path.Combine(AppContext.BaseDirectory, DataFolderName);
            ConfigVersion = 1;

            foreach (var type in typeof(Server).Assembly.GetTypes())
            {
                if (type.Namespace != "GameServer") continue;
                foreach (var method in type.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    var url = method.GetCustomAttribute<UrlAttribute>();
                    if (url != null) routes[url.Url] = new KeyValuePair<UrlAttribute, MethodInfo>(url, method);
                }
            }
        }

        /// <summary>"http://127.0.0.1:PORT/" once started.</summary>
        public string BaseUrl { get; private set; }

        /// <summary>Folder of config.json and profile.json; next to the assembly by default.</summary>
        public string DataFolder { get; set; }

        /// <summary>The version sent with profile/fetch.</summary>
        public int ConfigVersion { get; set; }

        /// <summary>The one player's state, loaded from profile.json on first use.</summary>
        public PlayerState State
        {
            get
            {
                if (state == null) state = PlayerState.Load(Path.Combine(DataFolder, "profile.json"));
                return state;
            }
        }

        /// <summary>The config (DORTATIA.Config.Data) from config.json, as served at GET "config".</summary>
        public object Config
        {
            get
            {
                if (configData == null) configData = Json.MapFile(Path.Combine(DataFolder, "config.json"), "DORTATIA.Config.Data");
                return configData;
            }
        }
        private object configData;

        /// <summary>A new id: the prefix and eight hex digits.</summary>
        public static string NewId(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>One of the server's own tables in the data folder (waves, loot, crates), which the client never sees.</summary>
        public T ReadTable<T>(string fileName)
        {
            return JsonSerializer.Deserialize<T>(File.ReadAllText(Path.Combine(DataFolder, fileName)));
        }

        public void Start()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            BaseUrl = "http://127.0.0.1:" + port + "/";
            listener = new HttpListener();
            listener.Prefixes.Add(BaseUrl);
            listener.Start();

            thread = new Thread(Loop) { IsBackground = true, Name = "GameServer" };
            thread.Start();
        }

        public void Stop()
        {
            if (listener == null) return;
            listener.Close();
            listener = null;
            thread.Join(2000);
            thread = null;
        }

        private void Loop()
        {
            var l = listener;
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = l.GetContext();
                }
                catch (Exception)
                {
                    // The listener was closed by Stop.
                    return;
                }

                // One request at a time, so handlers need no locks on the state.
                Answer(context);
            }
        }

        private void Answer(HttpListenerContext context)
        {
            string url = context.Request.Url.AbsolutePath.TrimStart('/');
            int status = 200;
            byte[] body;
            string profileUpdate = null;
            try
            {
                body = Dispatch(url, context.Request, out profileUpdate);
            }
            catch (Exception e)
            {
                var error = e as ServerError;
                if (error == null && e is TargetInvocationException && e.InnerException != null)
                    error = e.InnerException as ServerError;
                if (error == null)
                {
                    Console.Error.WriteLine("GameServer: " + url + " failed: " + e);
                    error = new ServerError("Unknown", e.GetBaseException().Message);
                }

                status = 400;
                body = Wire.Write(ErrorStruct(error), false);
            }

            try
            {
                context.Response.StatusCode = status;
                if (profileUpdate != null) context.Response.Headers["X-Profile-Update"] = profileUpdate;
                context.Response.ContentType = "application/x-thrift";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("GameServer: answering " + url + " failed: " + e.Message);
            }
        }

        private byte[] Dispatch(string url, HttpListenerRequest request, out string profileUpdate)
        {
            profileUpdate = null;
            if (url == "config")
            {
                if (configBytes == null) configBytes = Wire.Write(Config, true);
                return configBytes;
            }

            KeyValuePair<UrlAttribute, MethodInfo> route;
            if (!routes.TryGetValue(url, out route))
                throw new ServerError("Unknown", "Unknown url '" + url + "'");

            byte[] payload;
            using (var ms = new MemoryStream())
            {
                request.InputStream.CopyTo(ms);
                payload = ms.ToArray();
            }

            var call = new Call
            {
                Server = this,
                State = State,
                Request = Wire.Read(payload, Types.Find(route.Key.RequestType))
            };

            // Every url but authentication needs a session the server handed out.
            string sessionToken = request.Headers["X-Session-Token"];
            if (url != "authenticate/auth" && (sessionToken == null || !State.Sessions.Contains(sessionToken)))
                throw new ServerError("RenewSessionToken", "Unknown session token");

            var response = Wire.Write(route.Value.Invoke(null, new object[] { call }), false);
            if (call.ProfileUpdate != null) profileUpdate = Convert.ToBase64String(Wire.Write(call.ProfileUpdate, false));
            return response;
        }

        private static object ErrorStruct(ServerError error)
        {
            var result = Types.New("DORTATIA.Protocol.Error");
            Obj.Set(result, "ErrorReason", error.Reason);
            Obj.Set(result, "ErrorDetails", error.Message);
            return result;
        }
    }
}
