namespace DORTATIA.Protocol.POW {
    /// <summary>
    /// How the player answered the continue offer after the team died.
    /// </summary>
    public enum InvestedContinueMethod {
        Quit,
        Currency
    }
}
