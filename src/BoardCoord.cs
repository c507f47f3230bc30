using System;

/// <summary>
/// A cell on the board: column x, row y (row 0 at the bottom). Two coordinates are equal when
/// they name the same cell, so they can key hash sets; Set moves a coordinate in place.
/// </summary>
public class BoardCoord
{
    public int x;
    public int y;

    public BoardCoord(int x, int y)
    {
        this.x = x;
        this.y = y;
    }

    public BoardCoord(BoardCoord other) : this(other.x, other.y)
    {
    }

    public void Set(int x, int y)
    {
        this.x = x;
        this.y = y;
    }

    public void Set(BoardCoord other)
    {
        Set(other.x, other.y);
    }

    /// <summary>
    /// True for the four cells sharing an edge with this one; the cell itself and diagonal
    /// neighbours are not adjacent.
    /// </summary>
    public bool isNonDiagonalAdjacent(BoardCoord other)
    {
        return Math.Abs(x - other.x) + Math.Abs(y - other.y) == 1;
    }

    /// <summary>
    /// A coordinate tests true when it is set, so `min && max` checks that both ends exist.
    /// </summary>
    public static implicit operator bool(BoardCoord coord)
    {
        return !ReferenceEquals(coord, null);
    }

    public static bool operator ==(BoardCoord left, BoardCoord right)
    {
        if (ReferenceEquals(left, right)) return true;
        if (ReferenceEquals(left, null) || ReferenceEquals(right, null)) return false;
        return left.x == right.x && left.y == right.y;
    }

    public static bool operator !=(BoardCoord left, BoardCoord right)
    {
        return !(left == right);
    }

    public override bool Equals(object obj)
    {
        BoardCoord other = obj as BoardCoord;
        return !ReferenceEquals(other, null) && other.x == x && other.y == y;
    }

    public override int GetHashCode()
    {
        return (x * 397) ^ y;
    }

    public override string ToString()
    {
        return string.Format("({0},{1})", x, y);
    }
}
