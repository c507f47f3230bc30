/*
 * Collects gems from one or more MatchLine runs into one match, keeping a coordinate set for
 * de-duplication, a bounding box, and a list of straight segments rebuilt from the gems after
 * every change. Add and Merge each skip gems whose coordinate is already held, grow bounds,
 * re-sort gems by x then y and call UpdateLineSegments, so lines always reflects the current gem
 * list. The IMatchInfo members expose this state for scoring: match type and critical multiplier
 * come from the power gems present. GenerateRoutes and MarkUpgrades write their results onto the
 * gems themselves.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using DORTATIA.Config;

namespace DORTATIA {
    /// <summary>
    /// IMatchInfo is implemented explicitly, so those members are reachable only through an
    /// IMatchInfo reference; several simply forward to the public members below.
    /// </summary>
    public class MatchGroup : IMatchInfo {

        /// <summary>
        /// Direction between two coordinates as computed by GetLineOrientation; None means the two
        /// coordinates are equal, which is how a one-gem segment is recognized.
        /// </summary>
        enum LineOrientation {
            None,
            Diagonal,
            Horizontal,
            Vertical
        }

        /// <summary>
        /// Result of GetMatchShape: None for short or segmentless groups, Vertical or Horizontal
        /// for a single straight segment, Others when the group spans several segments.
        /// </summary>
        public enum Shape {
            None,
            Vertical,
            Horizontal,
            Others
        }

        /// <summary>
        /// Kept sorted by CompareBottomUpLeftRight after every Add or Merge, and UpdateLineSegments
        /// depends on that order. Holds at most one gem per coordinate because coordinates is
        /// checked before each insert.
        /// </summary>
        public List<BoardGem> gems;
        public Guid guid;
        /// <summary>
        /// Overwritten by every Add with the incoming line's affinity, even when no gem of that
        /// line is new; Merge leaves it unchanged.
        /// </summary>
        public Affinity affinity { get; private set; }
        /// <summary>
        /// Axis-aligned box of the group: begin holds the smallest x and y seen, end the largest.
        /// Null until the first Add or Merge takes in a gem.
        /// </summary>
        public NWLineSegment<BoardCoord> bounds { get; private set; }
        public HashSet<BoardCoord> coordinates { get; private set; }
        /// <summary>
        /// Midpoint of bounds in board units, e.g. begin (1,2) and end (3,4) give (2,3,0).
        /// </summary>
        public Vector3 center {
            get {
                float width = bounds.end.x - bounds.begin.x;
                float height = bounds.end.y - bounds.begin.y;
                return new Vector3(bounds.begin.x + 0.5f * width, bounds.begin.y + 0.5f * height, 0.0f);
            }
        }
        /// <summary>
        /// Not set in this class; exposed through IMatchInfo as the sequence count.
        /// </summary>
        public int combo;
        /// <summary>
        /// Not set in this class; exposed through IMatchInfo as the generation.
        /// </summary>
        public int generation;
        /// <summary>
        /// Straight segments covering the gems, rebuilt from scratch by UpdateLineSegments; an
        /// L-shaped group yields two segments sharing the corner.
        /// </summary>
        public List<NWLineSegment<BoardCoord>> lines;
        /// <summary>
        /// Per-affinity values for IMatchInfo, starting at zero for six affinities; the interface
        /// setter replaces the whole dictionary rather than updating entries.
        /// </summary>
        private Dictionary<AffinityID, float> _matchValues = new Dictionary<AffinityID, float>(){
            {AffinityID.Dark, 0.0f },
            {AffinityID.Light, 0.0f },
            {AffinityID.Fire, 0.0f },
            {AffinityID.Water, 0.0f },
            {AffinityID.Earth, 0.0f },
            {AffinityID.Health, 0.0f }
        };

        /// <summary>
        /// Set by MarkUpgrades to the newest gem when an upgrade applies, otherwise null.
        /// </summary>
        private BoardGem upgradeGem;

        /// <summary>
        /// The guid is assigned after the first Add, so every group starts out holding one line's
        /// gems, bounds and segments.
        /// </summary>
        public MatchGroup(MatchLine match) {
            gems = new List<BoardGem>();
            coordinates = new HashSet<BoardCoord>();
            lines = new List<NWLineSegment<BoardCoord>>();
            Add(match);
            guid = Guid.NewGuid();
        }

        /// <summary>
        /// CriticalStrike whenever any power gem is in the group, otherwise Group; assignments are
        /// ignored because the value is always derived from the gems.
        /// </summary>
        MatchType IMatchInfo.matchType {
            get {
                List<BoardGem> powerGems = GetPowerGems();
                if (powerGems.Count > 0) {
                    return MatchType.CriticalStrike;
                }
                return MatchType.Group;
            }
            set { }
        }
        Dictionary<AffinityID, float> IMatchInfo.matchValues {
            get {
                return _matchValues;
            }
            set {
                _matchValues = value;
            }
        }
        MatchGroup IMatchInfo.matchGroup {
            get {
                return this;
            }
            set { }
        }
        int IMatchInfo.InfoGetMatchLength() {
            return matchLength;
        }
        List<BoardGem> IMatchInfo.InfoGetGems() {
            return gems;
        }
        /// <summary>
        /// Sums the configured SpecialMultiplier of each power gem's type, so power gems whose
        /// types are configured at 1.5 and 2 give 3.5; a total of zero or less falls back to 1.
        /// </summary>
        float IMatchInfo.InfoGetCriticalMultiplier() {
            MatchType matchType = ((IMatchInfo)this).matchType;
            if (matchType == MatchType.Armageddon) {
                return (float)ConfigManager.Data.Board.MatchArmageddonMultiplier;
            }
            if (matchType == MatchType.CriticalStrike) {
                //critical, if a power gem is included
                List<BoardGem> powerGems = GetPowerGems();
                float multiplier = 0.0f;
                foreach (BoardGem boardGem in powerGems) {
                    multiplier += (float)ConfigManager.Data.Board.validMoves[boardGem.gemType].SpecialMultiplier;
                }
                if (multiplier > 0) {
                    return multiplier;
                }
            }
            return 1.0f;
        }
        List<BoardGem> IMatchInfo.InfoGetSpecialGems() {
            return GetPowerGems();
        }
        int IMatchInfo.InfoGetSequenceCount() {
            return combo;
        }
        int IMatchInfo.InfoGetGeneration() {
            return generation;
        }
        /// <summary>
        /// Builds a new one-element list on each call, so callers can change the list without
        /// affecting this group.
        /// </summary>
        List<MatchGroup> IMatchInfo.InfoGetMatchGroups() {
            List<MatchGroup> infoMatchGroups = new List<MatchGroup>(1);
            infoMatchGroups.Add(this);
            return infoMatchGroups;
        }
        Vector3 IMatchInfo.InfoGetBoardPos() {
            return center;
        }
        ICollection<BoardCoord> IMatchInfo.InfoGetCoordinates() {
            return coordinates;
        }
        bool IMatchInfo.ContainsCoord(BoardCoord target) {
            return coordinates.Contains(target);
        }
        BoardGem IMatchInfo.InfoGetBoardGem(BoardCoord target) {
            return GetBoardGem(target);
        }

        BoardGem IMatchInfo.InfoGetUpgradeGem() {
            return upgradeGem;
        }

        public int matchLength {
            get { return gems.Count; }
        }

        /// <summary>
        /// Picks the gem with the highest timeStamp; ties keep the one earlier in sort order, and
        /// an empty gems list throws at the gems[0] access.
        /// </summary>
        public BoardGem GetNewestTile() {
            BoardGem newestTile = gems[0];
            for (int i = 1; i < gems.Count; ++i) {
                BoardGem boardGem = gems[i];
                if (boardGem.timeStamp > newestTile.timeStamp) {
                    newestTile = boardGem;
                }
            }
            return newestTile;
        }

        public bool ContainsPowerGems() {
            bool result = false;
            for (int i = 0; i < gems.Count; ++i) {
                if (gems[i].isPowerGem) {
                    result = true;
                    break;
                }
            }
            return result;
        }

        public List<BoardGem> GetPowerGems() {
            List<BoardGem> results = new List<BoardGem>();
            for (int i = 0; i < gems.Count; ++i) {
                if (gems[i].isPowerGem) {
                    results.Add(gems[i]);
                }
            }
            return results;
        }

        /// <summary>
        /// Groups shorter than minLength (default 4) are None regardless of layout. A single
        /// segment is Vertical when its ends share x, otherwise Horizontal; several segments give
        /// Others. The shape is read from lines, so it reflects the last UpdateLineSegments run.
        /// </summary>
        public Shape GetMatchShape(int minLength = 4) {
            Shape shape = Shape.None;
            if (matchLength >= minLength) {
                if (lines.Count == 1) {
                    NWLineSegment<BoardCoord> line = lines[0];
                    if (line.begin.x == line.end.x) {
                        shape = Shape.Vertical;
                    }
                    else {
                        shape = Shape.Horizontal;
                    }
                }
                else if (lines.Count > 1) {
                    shape = Shape.Others;
                }
            }
            return shape;
        }

        /// <summary>
        /// Looks for a vertical segment in column coordX whose inclusive length reaches length; a
        /// segment from y 2 to y 5 counts as 4.
        /// </summary>
        public bool ContainsVerticalLine(int coordX, int length) {
            bool hasVertical = false;
            for (int i = 0; i < lines.Count; ++i) {
                NWLineSegment<BoardCoord> line = lines[i];
                if (GetLineOrientation(line.begin, line.end) == LineOrientation.Vertical) {
                    if (line.begin.x == coordX) {
                        if (Mathf.Abs(line.end.y - line.begin.y) + 1 >= length) {
                            hasVertical = true;
                            break;
                        }
                    }
                }
            }
            return hasVertical;
        }

        /// <summary>
        /// Reuses the existing collections for a group built from match and gives it a new guid, so
        /// CompareGuid treats it as a different group.
        /// </summary>
        public void Reset(MatchLine match) {
            gems.Clear();
            coordinates.Clear();
            lines.Clear();
            Add(match);
            guid = Guid.NewGuid();
        }

        /// <summary>
        /// Only gems whose coordinate is new are taken, so a line crossing the group at one shared
        /// gem contributes the rest of its gems. Bounds, sorting and the segment rebuild run only
        /// when something was added.
        /// </summary>
        public void Add(MatchLine matchLine) {
            bool didAdd = false;
            affinity = matchLine.affinity;
            foreach (BoardGem gem in matchLine.gems) {
                if (!coordinates.Contains(gem.coord)) {
                    coordinates.Add(gem.coord);
                    gems.Add(gem);
                    didAdd = true;
                }
            }
            if (didAdd) {
                if (bounds == null) {
                    // Fresh BoardCoord objects are built from the line's extremes because later
                    // calls update bounds in place with Set.
                    bounds = new NWLineSegment<BoardCoord>(new BoardCoord(matchLine.min), new BoardCoord(matchLine.max));
                }
                else {
                    bounds.begin.Set(Math.Min(bounds.begin.x, matchLine.min.x), Math.Min(bounds.begin.y, matchLine.min.y));
                    bounds.end.Set(Math.Max(bounds.end.x, matchLine.max.x), Math.Max(bounds.end.y, matchLine.max.y));
                }
                // Sorting must come before UpdateLineSegments, which walks the gems in this order
                // to find straight runs.
                gems.Sort(CompareBottomUpLeftRight);
                UpdateLineSegments();
            }
        }

        /// <summary>
        /// Absorbs another group's gems with the same de-duplication as Add but keeps this group's
        /// affinity. Returns true only when the rebuilt segment list is longer than before; a merge
        /// that adds nothing, or only lengthens existing segments, returns false.
        /// </summary>
        public bool Merge(MatchGroup otherGroup) {
            bool didMerge = false;
            foreach (BoardGem gem in otherGroup.gems) {
                if (!coordinates.Contains(gem.coord)) {
                    gems.Add(gem);
                    coordinates.Add(gem.coord);
                    didMerge = true;
                }
            }
            if (didMerge) {
                var otherBounds = otherGroup.bounds;
                if (bounds == null) {
                    bounds = new NWLineSegment<BoardCoord>(new BoardCoord(otherBounds.begin), new BoardCoord(otherBounds.end));
                }
                else {
                    bounds.begin.Set(Math.Min(bounds.begin.x, otherBounds.begin.x), Math.Min(bounds.begin.y, otherBounds.begin.y));
                    bounds.end.Set(Math.Max(bounds.end.x, otherBounds.end.x), Math.Max(bounds.end.y, otherBounds.end.y));
                }
                gems.Sort(CompareBottomUpLeftRight);
                int linesCount = this.lines.Count;
                UpdateLineSegments();
                if (this.lines.Count > linesCount) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True only when every gem of the line already sits in the group; an empty line gives
        /// false.
        /// </summary>
        public bool Contains(MatchLine matchLine) {
            bool contains = false;
            if (matchLine.gems.Count > 0) {
                contains = true;
                foreach (BoardGem gem in matchLine.gems) {
                    if (!coordinates.Contains(gem.coord)) {
                        contains = false;
                        break;
                    }
                }
            }
            return contains;
        }

        public bool ContainsCoord(BoardCoord coord) {
            return coordinates.Contains(coord);
        }

        /// <summary>
        /// Linear scan using BoardCoord equality; null when no gem sits at coord.
        /// </summary>
        public BoardGem GetBoardGem(BoardCoord coord) {
            BoardGem result = null;
            for (int i = 0; i < gems.Count; ++i) {
                BoardGem gem = gems[i];
                if (gem.coord == coord) {
                    result = gem;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Only lines that are not horizontal are tested; a one-gem line has min equal to max and
        /// so counts as horizontal, giving false.
        /// </summary>
        public bool IntersectsVertical(MatchLine matchLine) {
            bool intersects = false;
            if (!matchLine.isHoriz) {
                foreach (BoardGem gem in matchLine.gems) {
                    if (coordinates.Contains(gem.coord)) {
                        intersects = true;
                        break;
                    }
                }
            }
            return intersects;
        }

        /// <summary>
        /// Groups intersect only when they share at least one coordinate and their affinity ids
        /// match; shared cells with a different affinity give false.
        /// </summary>
        public bool Intersects(MatchGroup otherGroup) {
            IEnumerable<BoardCoord> intersection = coordinates.Intersect(otherGroup.coordinates);
            if (intersection.Count() > 0) {
                return affinity.AffinityId == otherGroup.affinity.AffinityId;
            }
            return false;
        }

        /// <summary>
        /// Breadth-first walk from the newest gem through orthogonally adjacent gems. Each route
        /// lists the gem's own coordinate first, then its parent's route back to the root, so in a
        /// column rooted at (0,0) the gem at (0,2) gets [(0,2),(0,1),(0,0)]. Gems not connected to
        /// the root get a route holding only their own coordinate.
        /// </summary>
        public void GenerateRoutes() {
            BoardGem root = GetNewestTile();
            List<BoardGem> gemsLeft = new List<BoardGem>(gems);

            Queue<BoardGem> boardGems = new Queue<BoardGem>();
            root.route = new List<BoardCoord>();
            boardGems.Enqueue(root);
            gemsLeft.Remove(root);
            while (boardGems.Count > 0) {
                BoardGem currentGem = boardGems.Dequeue();
                // Inserting here, before neighbours copy the route, is what makes every copied
                // route already contain the current gem and start each route at its own gem.
                currentGem.route.Insert(0, currentGem.coord);
                // Iterating backwards lets RemoveAt run without skipping entries; removing a gem
                // as soon as it is enqueued visits each gem once, along its shortest path from the
                // root.
                for (int i = gemsLeft.Count - 1; i >= 0; --i) {
                    BoardGem nextGem = gemsLeft[i];
                    if (currentGem.coord.isNonDiagonalAdjacent(nextGem.coord)) {
                        nextGem.route = new List<BoardCoord>(currentGem.route);
                        boardGems.Enqueue(nextGem);
                        gemsLeft.RemoveAt(i);
                    }
                }
            }
            foreach (BoardGem gem in gemsLeft) {
                gem.route = new List<BoardCoord>();
                gem.route.Add(gem.coord);
            }
        }

        /// <summary>
        /// Lists gems each prefixed with '-', then the segments separated by '; ', then the bounds
        /// on a final line.
        /// </summary>
        public override string ToString() {
            string result = string.Empty;
            foreach (BoardGem gem in gems) {
                result = result + "-" + gem.ToString();
            }
            result += "\n";
            foreach (var line in lines) {
                result = result + line.ToString() + "; ";
            }
            result = result + "\nBounds: " + bounds.ToString();
            return result;
        }

        /// <summary>
        /// Total gem count across the groups; a gem held by two groups is counted twice.
        /// </summary>
        public static int SumMatchLengths(List<MatchGroup> matches) {
            int length = 0;
            foreach (MatchGroup match in matches) {
                length += match.matchLength;
            }
            return length;
        }

        /// <summary>
        /// Returns the first group in list order that holds coord, or null when none does.
        /// </summary>
        public static MatchGroup FindMatch(List<MatchGroup> matches, BoardCoord coord) {
            MatchGroup match = null;
            foreach (MatchGroup currentMatch in matches) {
                if (currentMatch.ContainsCoord(coord)) {
                    match = currentMatch;
                    break;
                }
            }
            return match;
        }

        /// <summary>
        /// Splits the sorted gems into straight segments. A segment grows while each next gem keeps
        /// its direction; a turn closes it. For an L at (0,0),(0,1),(0,2),(1,0),(2,0): the column
        /// grows to (0,0)-(0,2); (1,0) is diagonal from (0,2), so that segment is stored, and since
        /// (0,0)-(1,0) is horizontal the next segment starts at (0,0) and then extends to (2,0).
        /// </summary>
        private void UpdateLineSegments() {
            lines.Clear();
            NWLineSegment<BoardCoord> currentLine = null;
            foreach (BoardGem gem in gems) {
                if (currentLine == null) {
                    currentLine = new NWLineSegment<BoardCoord>(gem.coord, gem.coord);
                }
                else {
                    LineOrientation currentOrientation = GetLineOrientation(currentLine.begin, currentLine.end);
                    LineOrientation newOrientation = GetLineOrientation(currentLine.end, gem.coord);

                    // A one-gem segment accepts any horizontal or vertical step; after that only
                    // steps in the same direction extend it. Only direction is compared here, not
                    // distance.
                    if ((currentOrientation == LineOrientation.None && newOrientation != LineOrientation.Diagonal) || currentOrientation == newOrientation) {
                        currentLine.end = gem.coord;
                    }
                    else {
                        //store the current line
                        lines.Add(currentLine);
                        BoardCoord endCoord = currentLine.end;
                        BoardCoord beginCoord = currentLine.begin;
                        //set a new line
                        currentLine = null;
                        // Decides where the new segment starts: at the old end if the step from it
                        // is straight, at the old begin if that lines up with the gem as at an L
                        // corner, otherwise as a single point.
                        LineOrientation beginOrientation = GetLineOrientation(beginCoord, gem.coord);
                        if (newOrientation == LineOrientation.Horizontal || newOrientation == LineOrientation.Vertical) {
                            currentLine = new NWLineSegment<BoardCoord>(endCoord, gem.coord);
                        }
                        else if (beginOrientation == LineOrientation.Horizontal || beginOrientation == LineOrientation.Vertical) {
                            currentLine = new NWLineSegment<BoardCoord>(beginCoord, gem.coord);
                        }
                        else {
                            currentLine = new NWLineSegment<BoardCoord>(gem.coord, gem.coord);
                        }
                    }
                }
            }
            if (currentLine != null) {
                lines.Add(currentLine);
            }
            //post process loop
            foreach (NWLineSegment<BoardCoord> line in lines) {
                // Single-point segments are stretched to the first gem found orthogonally next to
                // them: a neighbour to the left or below becomes begin, any other becomes end, so
                // the segment runs from lower to higher coordinates.
                LineOrientation orientation = GetLineOrientation(line.begin, line.end);
                if (orientation == LineOrientation.None) {
                    foreach (BoardGem gem in gems) {
                        if (gem.coord.isNonDiagonalAdjacent(line.begin)) {
                            if (gem.coord.x < line.begin.x || gem.coord.y < line.begin.y) {
                                line.begin = gem.coord;
                            }
                            else {
                                line.end = gem.coord;
                            }
                            break;
                        }
                    }
                }
            }
            // Orders segments with the segment comparer, which handles segments sharing an
            // endpoint separately.
            lines.Sort(CompareBottomUpLeftRight);
        }

        /// <summary>
        /// Classifies the pair by which axes differ: only x gives Horizontal, only y Vertical, both
        /// Diagonal, neither None.
        /// </summary>
        private static LineOrientation GetLineOrientation(BoardCoord coordA, BoardCoord coordB) {
            LineOrientation orientation = LineOrientation.None;
            //can only be horizontal if coordA.y == coordB.y
            if (coordA.x != coordB.x) {
                //if the coordinates differ in x and y, it's diagonal
                if (coordA.y != coordB.y) {
                    orientation = LineOrientation.Diagonal;
                }
                else {
                    orientation = LineOrientation.Horizontal;
                }
            }
            //can only be vertical if coordA.x == coordB.x
            else if (coordA.y != coordB.y) {
                orientation = LineOrientation.Vertical;
            }
            return orientation;
        }

        /// <summary>
        /// Orders by guid, which is random per construction or Reset, giving a stable but arbitrary
        /// order.
        /// </summary>
        public static int CompareGuid(MatchGroup left, MatchGroup right) {
            return left.guid.CompareTo(right.guid);
        }

        /// <summary>
        /// Orders gems by coordinate: ascending x, then ascending y, so (1,5) sorts before (2,0).
        /// </summary>
        public static int CompareBottomUpLeftRight(BoardGem left, BoardGem right) {
            return CompareBottomUpLeftRight(left.coord, right.coord);
        }

        /// <summary>
        /// When the segments share an endpoint, compares a pair of their coordinates picked by
        /// which ends coincide; otherwise compares their begins with the coordinate order.
        /// </summary>
        private static int CompareBottomUpLeftRight(NWLineSegment<BoardCoord> left, NWLineSegment<BoardCoord> right) {
            int value = 0;
            if (left.begin == right.begin) {
                value = CompareBottomUpLeftRight(left.begin, right.end);
            }
            else if (left.end == right.begin) {
                value = CompareBottomUpLeftRight(left.end, right.end);
            }
            else if (left.end == right.end) {
                value = CompareBottomUpLeftRight(right.begin, left.end);
            }
            else if (left.begin == right.end) {
                value = CompareBottomUpLeftRight(right.end, left.end);
            }
            else {
                value = CompareBottomUpLeftRight(left.begin, right.begin);
            }
            return value;
        }

        /// <summary>
        /// x decides first; y only breaks ties, and equal coordinates give 0.
        /// </summary>
        private static int CompareBottomUpLeftRight(BoardCoord left, BoardCoord right) {
            if (left.x < right.x) {
                return -1;
            }

            if (left.x > right.x) {
                return 1;
            }

            if (left.y < right.y) {
                return -1;
            }
            if (left.y > right.y) {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Clears willUpgrade on every gem, then flags the newest gem (highest timeStamp, the same
        /// pick as GetNewestTile) when any valid move on the current battle board needs no more
        /// gems than this group has and names a gem type other than None. A 5-gem group qualifies
        /// if some move has RequiredMatchCount 5 or less. Otherwise upgradeGem stays null. Gems
        /// must not be empty.
        /// </summary>
        public void MarkUpgrades() {
            upgradeGem = null;
            var newestGem = gems[0];
            for (int i = 0; i < gems.Count; ++i) {
                var gem = gems[i];
                gem.willUpgrade = false;
                if (gem.timeStamp > newestGem.timeStamp) {
                    newestGem = gem;
                }
            }

            var validMoves = BattleController.instance.battle.board.validMoves.Values;
            foreach (ValidMove move in validMoves) {
                if (matchLength >= move.RequiredMatchCount && move.GemType != GemTypeId.None) {
                    newestGem.willUpgrade = true;
                    upgradeGem = newestGem;
                    break;
                }
            }
        }
    }
}
