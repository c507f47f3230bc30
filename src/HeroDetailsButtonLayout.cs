/// <summary>
/// Which buttons the hero details screen shows, combined as flags.
/// </summary>
[System.Flags]
public enum HeroDetailsButtonLayout
{
    None = 0,
    PowerUp = 1,
    Evolve = 2,
    Sell = 4,
    Swap = 8,
    Unequip = 16,
    SwapDefenderUnequip = 32,
}
