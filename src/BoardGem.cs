using System.Collections.Generic;
using DORTATIA.Config;

/// <summary>
/// One gem on the board: its colour, its cell, its upgrade type and status effect, and the marks
/// the match pipeline sets (matched, willUpgrade, route). timeStamp orders gems by arrival, so the
/// newest gem of a match is the one that upgrades.
/// </summary>
public class BoardGem
{
    public BoardGem(Affinity affinity, BoardCoord coord, long timeStamp)
    {
        this.affinity = affinity;
        this.coord = coord;
        this.timeStamp = timeStamp;
        this.gemType = GemType.Basic;
    }

    public Affinity affinity;
    public BoardCoord coord;
    public GemType gemType;
    /// <summary>
    /// The status effect on the gem (poison, heal, bomb...); null when it carries none.
    /// </summary>
    public GemStatus? status;
    public long timeStamp;
    public bool destroyed;

    public bool matched { get; set; }
    public bool willUpgrade { get; set; }
    public List<BoardCoord> route { get; set; }

    /// <summary>
    /// Upgraded gems (any type but Basic) are the power gems that make a critical strike.
    /// </summary>
    public bool isPowerGem
    {
        get { return gemType != GemTypeId.None; }
    }

    public override string ToString()
    {
        return string.Format("{0}{1}", affinity != null ? affinity.AffinityId.ToString() : "?", coord);
    }
}
