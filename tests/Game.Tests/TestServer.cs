/// <summary>
/// The one server stand-in of a test run. The app signs in to it once, so every test class talks
/// to the same server and session.
/// </summary>
static class TestServer
{
    static GameServer.Server server;

    public static GameServer.Server Shared
    {
        get
        {
            if (server == null)
            {
                server = new GameServer.Server();
                server.Start();
            }
            return server;
        }
    }
}
