/*
 * Represents one straight run of gems along a row or column, keeping the gem list and its min and
 * max coordinates. min stays at the coordinate given to the constructor or Reset, while Add moves
 * max to each added coordinate. Orientation, length, midpoint and the coordinate set are all
 * derived from those two ends. The class also acts as the comparer that keeps gems ordered, and
 * offers SweepEventCompare and Intersects for ordering and crossing tests between lines.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using DORTATIA.Config;

namespace DORTATIA {

    public class MatchLine : IComparer<BoardGem> {

        public List<BoardGem> gems;
        /// <summary>
        /// Taken from the first gem; null when the list is empty. The setter does nothing.
        /// </summary>
        public Affinity affinity {
            get {
                if (gems.Count > 0) {
                    return gems[0].affinity;
                }
                return null;
            }
            private set { }
        }
        /// <summary>
        /// Inclusive cell count along the line's axis, e.g. min.x 2 and max.x 4 give 3.
        /// </summary>
        public int lineLength {
            get {
                if (isHoriz) {
                    return max.x - min.x + 1;
                }
                else {
                    return max.y - min.y + 1;
                }
            }
        }
        public BoardCoord min { get; private set; }
        public BoardCoord max { get; private set; }
        /// <summary>
        /// Horizontal when the ends share y, so a single-cell line also counts as horizontal.
        /// </summary>
        public bool isHoriz {
            get { return min.y == max.y; }
            private set { }
        }
        /// <summary>
        /// Integer midpoint along the axis with truncating division: x from 2 to 5 gives 3, while
        /// midPos gives 3.5.
        /// </summary>
        public BoardCoord mid {
            get {
                if (isHoriz) {
                    return new BoardCoord((max.x + min.x) / 2, min.y);
                }
                else {
                    return new BoardCoord(min.x, (max.y + min.y) / 2);
                }
            }
        }
        public Vector2 midPos {
            get {
                if (isHoriz) {
                    return new Vector2(0.5f * ((float)max.x + (float)min.x), min.y);
                }
                else {
                    return new Vector2(min.x, 0.5f * ((float)max.y + (float)min.y));
                }
            }
        }

        /// <summary>
        /// Rebuilt on every access by stepping from min to max; empty when min or max fails
        /// BoardCoord's boolean test.
        /// </summary>
        public HashSet<BoardCoord> coordinates {
            get {
                HashSet<BoardCoord> _coordinates = new HashSet<BoardCoord>();
                if (isHoriz && min && max) {
                    for (int i = min.x; i <= max.x; ++i) {
                        _coordinates.Add(new BoardCoord(i, min.y));
                    }
                }
                else if (!isHoriz && min && max) {
                    for (int i = min.y; i <= max.y; ++i) {
                        _coordinates.Add(new BoardCoord(min.x, i));
                    }
                }
                return _coordinates;
            }
        }
        //constructor
        public MatchLine(BoardGem gem, BoardCoord coord) {
            gems = new List<BoardGem>() { gem };
            min = new BoardCoord(coord);
            max = new BoardCoord(coord);
        }
        /// <summary>
        /// With one gem the new gem is appended; otherwise it is placed by binary search with
        /// Compare, after any equal gem. In both cases max is set to coord itself, not to the
        /// larger of max and coord.
        /// </summary>
        public void Add(BoardGem gem, BoardCoord coord) {
            if (gems.Count == 1) {
                gems.Add(gem);
                max.Set(coord);
            }
            else {
                // BinarySearch returns the complement of the insertion index when no equal gem
                // exists, hence ~index.
                int index = gems.BinarySearch(gem, this);
                if (index < 0) {
                    gems.Insert(~index, gem);
                }
                else {
                    gems.Insert(index + 1, gem);
                }
                max.Set(coord);
            }
        }
        /// <summary>
        /// Reuses the list and the existing min and max objects instead of allocating new ones.
        /// </summary>
        public void Reset(BoardGem gem, BoardCoord coord) {
            gems.Clear();
            gems.Add(gem);
            min.Set(coord);
            max.Set(coord);
        }
        /// <summary>
        /// Leaves min and max untouched, so the geometry properties still describe the old extent
        /// while affinity becomes null.
        /// </summary>
        public void ClearGems() {
            gems.Clear();
        }
        public void MarkMatchedGems() {
            foreach (BoardGem gem in gems) {
                gem.matched = true;
            }
        }
        public override string ToString() {
            return "MatchLine " + affinity.ToString() + ": " + min.ToString() + " -> " + max.ToString();
        }
        /// <summary>
        /// Null sorts before any line, and lines with equal ends compare as 0. Parallel lines
        /// compare by their extents along their axis. For a horizontal and a vertical line, the
        /// horizontal sorts after only when it starts right of the vertical, e.g. a horizontal from
        /// x 4 against a vertical at x 2 gives 1.
        /// </summary>
        public static int SweepEventCompare(MatchLine left, MatchLine right) {
            if (left != null) {
                if (right != null) {
                    if (left.min == right.min && left.max == right.max) {
                        return 0;
                    }
                    if (left.isHoriz == right.isHoriz) {
                        if (left.isHoriz) {
                            if (left.min.x < right.min.x || left.max.x < right.max.x) {
                                return -1;
                            }
                            return 1;
                        }
                        else {
                            if (left.min.y < right.min.y || left.max.y < right.max.y) {
                                return -1;
                            }
                            return 1;
                        }
                    }
                    else {
                        if (left.isHoriz) {
                            if (left.min.x > right.max.x) {
                                return 1;
                            }
                            return -1;
                        }
                        else {
                            if (right.min.x > left.max.x) {
                                return -1;
                            }
                            return 1;
                        }
                    }
                }
                return 1;
            }
            else {
                if (right != null) {
                    return -1;
                }
                return 0;
            }
        }
        /// <summary>
        /// Within a row this orders gems by ascending x, within a column by descending y, since
        /// only one coordinate differs.
        /// </summary>
        public int Compare(BoardGem left, BoardGem right) {
            if (left.coord.x < right.coord.x || left.coord.y > right.coord.y) {
                return -1;
            }
            if (left.coord.x > right.coord.x || left.coord.y < right.coord.y) {
                return 1;
            }
            return 0;
        }
        /// <summary>
        /// Only perpendicular lines can intersect; their ranges must overlap on both axes, e.g.
        /// horizontal (1,3)-(4,3) and vertical (2,1)-(2,5) meet at (2,3).
        /// </summary>
        public bool Intersects(MatchLine match) {
            bool intersects = false;
            if (isHoriz != match.isHoriz) {
                return min.x <= match.max.x && max.x >= match.min.x && min.y <= match.max.y && max.y >= match.min.y;
            }
            return intersects;
        }
        /// <summary>
        /// Checks the fixed axis for equality and the varying axis against the inclusive min to max
        /// range.
        /// </summary>
        public bool ContainsCoord(BoardCoord coord) {
            bool contains = false;
            if (isHoriz) {
                contains = coord.y == min.y && min.x <= coord.x && max.x >= coord.x;
            }
            else {
                contains = coord.x == min.x && min.y <= coord.y && max.y >= coord.y;
            }
            return contains;
        }
    }
}
