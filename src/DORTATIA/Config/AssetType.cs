namespace DORTATIA.Config {
    /// <summary>
    /// The kind of an asset, which decides how it is loaded and cached.
    /// </summary>
    public enum AssetType {
        Unique = 0,
        HeroPortrait = 1,
        HeroAvatar = 2,
        HeroAnimated = 3,
        HeroAmbientFX = 4,
        Environment = 5,
        Music = 6,
    }
}
