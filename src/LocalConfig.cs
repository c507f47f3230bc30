/// <summary>
/// Local settings of this build. ServerUrl is the server every request goes to, ending in "/";
/// the host or test points it at the server before start-up. Client and ClientPath are a
/// debugging hook: when Client is on, the config is read from ClientPath instead of the server's.
/// </summary>
public static class LocalConfig
{
    public static string ServerUrl = "http://127.0.0.1/";

    public static bool Client = false;
    public static string ClientPath = null;
}
