using System.Collections;
using System.Collections.Generic;

namespace DORTATIA.Config
{
  /// <summary>
  /// A set over a fixed universe of items, held as one bit per item. Create fixes the universe
  /// (the config's skill type ids); Subset makes a set of some of them sharing that universe.
  /// </summary>
  public class BitSet<T>
  {
    private readonly Dictionary<T, int> universe;
    private readonly BitArray bits;

    private BitSet(Dictionary<T, int> universe)
    {
      this.universe = universe;
      this.bits = new BitArray(universe.Count);
    }

    /// <summary>
    /// A set whose universe is the given items, in enumeration order, with every bit set.
    /// Repeated items take one bit.
    /// </summary>
    public static BitSet<T> Create(IEnumerable<T> items)
    {
      var universe = new Dictionary<T, int>();
      foreach (var item in items)
      {
        if (!universe.ContainsKey(item))
        {
          universe[item] = universe.Count;
        }
      }
      var set = new BitSet<T>(universe);
      set.bits.SetAll(true);
      return set;
    }

    /// <summary>
    /// A set over the same universe holding the given items. A null list gives the empty set;
    /// an item outside the universe throws KeyNotFoundException.
    /// </summary>
    public BitSet<T> Subset(IEnumerable<T> items)
    {
      var set = new BitSet<T>(universe);
      if (items != null)
      {
        foreach (var item in items)
        {
          set.bits[universe[item]] = true;
        }
      }
      return set;
    }
  }
}
