/*
 * Downloads a zlib-compressed Thrift config, parses it on a thread-pool thread, then publishes it
 * as the static Data and notifies the other singleton managers in a fixed order. Init retries
 * InitTry until it succeeds. After each run of failed attempts it waits for a retry ticket from
 * NetworkStatusManager. Test buckets overlay values from Data.TestBuckets onto Data by reflection.
 * The replaced values are kept in overrides so that a later change of bucket ids reverts them
 * before the new set is applied.
 */
using UnityEngine;
using System.Collections;
using Thrift.Transport;
using System.Threading;
using System.Collections.Generic;
using Thrift.Protocol;
using System.IO;
using Thrift.Collections;
using System.Reflection;
using DORTATIA;

public class ConfigManager : Singleton<ConfigManager>{
    /// <summary>
    /// Sentinel error text; Init compares initError to it to tell a stalled download from other
    /// failures.
    /// </summary>
    private const string timeoutError = "TimeoutError";
    public static string path;

    private string initError;
    public static int version = -1;

    // Test buckets
    private THashSet<string> testBucketIds = new THashSet<string>();
    /// <summary>
    /// Original Data values that the active buckets replaced, used by ApplyTestBuckets to revert
    /// them.
    /// </summary>
    private DORTATIA.Config.TestBucket overrides;

    // Special ids (Tutorial and Polling)
    public bool IdsAreOn { get; set; }

    /// <summary>
    /// Replaced only after parsing, bucket setup and localization init have all succeeded.
    /// </summary>
    public static DORTATIA.Config.Data Data { get; private set; }

    void Start() {
        // Cleanup after a week
        Caching.expirationDelay = 60 * 60 * 24 * 7;
    }

    /// <summary>
    /// Retry trace with requestAttempts = 3 and non-timeout errors: the multiplier doubles before
    /// each wait, so the waits are 2 s, then 4 s. The third failure asks for a ticket with
    /// attemptCount 3, then resets the budget and the multiplier. Timeout failures leave the
    /// multiplier unchanged.
    /// </summary>
    public IEnumerator Init(string path, int version) {
        int attemptCount = 0;
        int retryCount = ThriftServer.requestAttempts;
        int retryDelayMult = 1;

        while(true) {
            yield return StartCoroutine(InitTry(path, version));

            if (initError == null) yield break;
            else {
                Debug.LogErrorFormat("Error ({1}) parsing config: {0}", initError, attemptCount);

                if (initError != timeoutError) {
                    retryDelayMult *= 2;
                }

                attemptCount ++;
                retryCount --;

                // Check if we retry
                if (retryCount > 0) {
                    yield return new WaitForRealtimeSeconds(1f * retryDelayMult);
                } else {
                    // Polls canRetry once per frame. The attempt count keeps growing across ticket
                    // rounds, because only retryCount and retryDelayMult are reset.
                    var retryTicket = NetworkStatusManager.instance.RequestRetryTicket(attemptCount);

                    while (!retryTicket.canRetry) {
                        yield return null;
                    }

                    retryCount = ThriftServer.requestAttempts;
                    retryDelayMult = 1;
                }
            }
        }
    }

    private IEnumerator InitTry(string path, int version) {
        // Debugging hook
        if(LocalConfig.Client) path = LocalConfig.ClientPath;

        // Get config as bytes
        Debug.Log("ConfigManager loading from " + path);
        // Cleared so that Init sees only this attempt's outcome.
        this.initError = null;

        bool done = false;
        DORTATIA.Config.Data data = null;

        var headers = new Dictionary<string,string>();
        headers["Accept"] = "application/ttf";

        WWW www = new WWW(path, null, headers);
        string error = null;
        // Stall watchdog. Starting at MaxValue makes the first frame see a progress change and set
        // a deadline. Each later change pushes the deadline 6 s ahead, so a timeout means no
        // progress for 6 s, not a slow total download.
        float abortTime = float.MaxValue;
        float downloadProgress = float.MaxValue;
        while(!www.isDone) {
            if (downloadProgress != www.progress) {
                abortTime = Time.realtimeSinceStartup + 6f;
                downloadProgress = www.progress;
            } else if (Time.realtimeSinceStartup > abortTime) {
                error = timeoutError;
                break;
            }

            yield return null;
        }

        if (error == null && www.error != null)
            error = www.error;

        if (error != null) {
            // Both the failure path and the success path hand the WWW to NetworkStatusManager for
            // disposal.
            NetworkStatusManager.instance.DisposeWWW(www);

            this.initError = "Error downloading config '" + error + "' from '" + path + "'";
            yield break;
        }

        // The bytes are read out before disposal because the worker thread parses them after the
        // WWW is gone.
        byte[] bytes = www.bytes;
        NetworkStatusManager.instance.DisposeWWW(www);

        // Parse on background thread
        ThreadPool.QueueUserWorkItem(_ => {
            try {
                StaticParseConfigData(bytes, ref data);
                SetupData(data);
            } catch(TProtocolException e) {
                // Keeps the first stack-trace line, trimmed to the text after its last '/', for
                // the error message.
                string filename = e.StackTrace.Split('\n')[0];
                filename = filename.Substring(filename.LastIndexOf("/") + 1);

                this.initError = "Error parsing config on '" + filename + "' from '" + path + "'";
            } catch(System.Exception e) {
                this.initError = "Exception loading config from '" + path + "': " + e.ToString();
            } finally {
                done = true;
            }
        });

        // The finally block sets done, so this loop ends even when parsing throws.
        while(!done)
            yield return 0;

        if (initError != null)
            yield break;

        yield return StartCoroutine(Singleton<LocalizationManager>.instance.Init(data));

        // Put it in the manager
        Data = data;
        ConfigManager.version = version;
        ConfigManager.path = path;

        // Runs after Data, version and path are set, so each manager can read the new config.
        Singleton<LocalizationManager>.instance.ApplyPending();
        Singleton<StorageManager>.instance.CleanCacheIfNeeded();
        Singleton<BundleManager>.instance.ConfigChanges();
        Singleton<TutorialManager>.instance.ConfigChanged();
        Singleton<StoreManager>.instance.ConfigChanged();
        Singleton<PollingManager>.instance.ConfigChanged();
        Singleton<AdManager>.instance.ConfigChanged();
        Debug.Log("ConfigManager loaded successfully from " + path);
    }

    /// <summary>
    /// This function can be called from any thread.
    /// </summary>
    /// <param name="bytes">Bytes.</param>
    /// <param name="data">Data.</param>
    public static void StaticParseConfigData(byte[] bytes, ref DORTATIA.Config.Data data) {
        // Read stack: memory stream, then zlib decompression, then the compact protocol.
        TStreamTransport ts = new TStreamTransport(new MemoryStream(bytes), null);
        TZlibTransport zlib = new TZlibTransport(ts);
        TCompactProtocol compact = new TCompactProtocol(zlib);

        data = new DORTATIA.Config.Data();
        data.Read(compact);
    }


    /// <summary>
    /// Treated as unchanged when the counts match and every current id is in the new set. For
    /// example, {a,b} then {b,a} skips the update, while {a} then {b} reapplies. On a change, the
    /// caller's set object itself is stored, and the existing overrides are kept so the old buckets
    /// can be reverted.
    /// </summary>
    public void UpdateTestBuckets(THashSet<string> testBucketIds) {
        bool needsUpdate = true;

        if (this.testBucketIds.Count == testBucketIds.Count) {
            needsUpdate = false;

            foreach (var id in this.testBucketIds) {
                if (!testBucketIds.Contains(id)) {
                    needsUpdate = true;
                    break;
                }
            }
        }

        if (needsUpdate) {
            this.testBucketIds = testBucketIds;
             SetupData(Data, false);
        }
    }

    // Will do complementary actions on data as needed
    private void SetupData(DORTATIA.Config.Data data, bool clearOverrides = true) {
        // A fresh load clears overrides, because they hold values for the previous Data object.
        if (clearOverrides) overrides = null;
        ApplyTestBuckets(data);
        data.Setup();
        IdsAreOn = false;
    }

    private bool bucketMetaInitialized = false;
    List<KeyValuePair<PropertyInfo, PropertyInfo>> structProps = new List<KeyValuePair<PropertyInfo, PropertyInfo>>();
    List<KeyValuePair<PropertyInfo, PropertyInfo>> dictProps = new List<KeyValuePair<PropertyInfo, PropertyInfo>>();
    /// <summary>
    /// Pairs each TestBucket property with the Data property of the same name. Thrift struct
    /// properties are replaced whole, while Dictionary properties are merged key by key. Properties
    /// of any other type are ignored.
    /// </summary>
    private void InitializeBucketMeta() {
        var dataType = typeof(DORTATIA.Config.Data);
        var thriftType = typeof(Thrift.Protocol.TBase);
        var dictType = typeof(System.Collections.Generic.Dictionary<,>);

        foreach (var oProp in typeof(DORTATIA.Config.TestBucket).GetProperties()) {
            var dProp = dataType.GetProperty(oProp.Name);
            if (dProp == null) continue;

            System.Type oPropType = oProp.PropertyType;
            if (thriftType.IsAssignableFrom(oPropType)) {
                structProps.Add(new KeyValuePair<PropertyInfo, PropertyInfo>(oProp, dProp));
            }

            if (oPropType.IsGenericType && oPropType.GetGenericTypeDefinition() == dictType) {
                dictProps.Add(new KeyValuePair<PropertyInfo, PropertyInfo>(oProp, dProp));
            }
        }

        bucketMetaInitialized = true;
    }

    private void ApplyTestBuckets(DORTATIA.Config.Data data) {
        if (!bucketMetaInitialized) InitializeBucketMeta();

        // Revert
        if (overrides != null) {
            // Writes the saved originals back: whole struct values for struct properties, and
            // individual keys for dictionaries.
            foreach (var pair in structProps) {
                var o = pair.Key.GetValue(overrides, null);
                if (o == null) continue;
                pair.Value.SetValue(data, o, null);
            }

            foreach (var pair in dictProps) {
                var o = pair.Key.GetValue(overrides, null);
                if (o == null) continue;

                var od = o as IDictionary;
                var d = pair.Value.GetValue(data, null) as IDictionary;
                foreach (var k in od.Keys) {
                    var e = od[k];
                    d[k] = e;
                }
            }
        }

        // A new empty record is started on every call, so only this application's replacements are
        // remembered.
        overrides = new DORTATIA.Config.TestBucket();

        // Apply
        foreach (var id in testBucketIds) {
            // Ids with no matching bucket in this config are skipped.
            if (!data.TestBuckets.ContainsKey(id)) continue;

            var bucket = data.TestBuckets[id];

            foreach (var pair in structProps) {
                var o = pair.Key.GetValue(bucket, null);
                if (o == null) continue;
                var d = pair.Value.GetValue(data, null);
                pair.Value.SetValue(data, o, null);
                // Only the first bucket that touches a property saves its original. With two
                // buckets the saved value is the pre-bucket one, while the later bucket's value
                // ends up in Data.
                if (pair.Key.GetValue(overrides, null) == null) pair.Key.SetValue(overrides, d, null);
            }

            foreach (var pair in dictProps) {
                var o = pair.Key.GetValue(bucket, null);
                if (o == null) continue;

                var od = o as IDictionary;
                var d = pair.Value.GetValue(data, null) as IDictionary;
                var ov = pair.Key.GetValue(overrides, null) as IDictionary;
                if (ov == null) {
                    // Creates an empty dictionary of the TestBucket property's own type through
                    // its parameterless constructor.
                    ov = pair.Key.PropertyType.GetConstructor(System.Type.EmptyTypes).Invoke(null) as IDictionary;
                    pair.Key.SetValue(overrides, ov, null);
                }

                foreach (var k in od.Keys) {
                    // Same rule per key: the first bucket saves the Data value, and the last
                    // bucket's value wins.
                    if (!ov.Contains(k)) ov[k] = d[k];
                    d[k] = od[k];
                }
            }
        }
    }
}
