namespace DORTATIA.Config {
    /// <summary>
    /// The platform a client build runs on.
    /// </summary>
    public enum ClientPlatform {
        iOS = 1,
        Android = 2,
    }
}
