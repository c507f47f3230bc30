namespace DORTATIA.Config
{
  /// <summary>
  /// A scroll's set and rarity tier, as the guild war team intel weighs a scroll set.
  /// </summary>
  public partial class Scroll
  {
    /// <summary>
    /// The rarity tiers, by RarityId.
    /// </summary>
    public enum Rarity {
      Common = 1,
      Rare = 2,
      Epic = 3,
      Legendary = 4,
    }

    /// <summary>
    /// The scroll set the scroll belongs to; null for a scroll of no set.
    /// </summary>
    public string ScrollSetId { get; set; }

    /// <summary>
    /// The scroll's level; config scrolls are not levelled, so it stays 0.
    /// </summary>
    public int Level { get; set; }

    /// <summary>
    /// The scroll's set entry (id, set, rarity tier).
    /// </summary>
    public SetEntry scroll {
      get { return new SetEntry(this); }
    }

    public class SetEntry
    {
      private Scroll owner;

      public SetEntry(Scroll owner) {
        this.owner = owner;
      }

      public string ScrollSetId {
        get { return owner.ScrollSetId; }
      }

      public WM.MessageBus.ConfigScrollSet ScrollSet {
        get { return ConfigManager.Data.GetConfigScrollSetById(owner.ScrollSetId); }
      }

      public Rarity Rarity {
        get { return (Scroll.Rarity)owner.RarityId; }
      }
    }
  }
}
