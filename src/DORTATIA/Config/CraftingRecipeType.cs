namespace DORTATIA.Config {
    /// <summary>
    /// Standard recipes consume their ingredients; AwardFromHistory recipes accept heroes the
    /// player has owned before.
    /// </summary>
    public enum CraftingRecipeType {
        Standard = 0,
        AwardFromHistory = 1,
    }
}
