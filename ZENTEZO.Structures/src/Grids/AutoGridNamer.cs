/*
 * Gives grid lines automatic names and puts them in order. A static constructor fills two lookup
 * lists once: letter names made of one to four strictly increasing letters, and the numbers 1 to
 * 99,999 as text. GetAutoGridName chooses letters or numbers for a line from the system's
 * GridXNameType. It then ranks the line by Location among the system's automatically named lines
 * of its kind, and unusedname turns that rank into the rank-th name that no manually named line of
 * the same type already holds. SortGrids and CattegoryGris each split lines into X and Y groups
 * and order them.
 */
using ZENTEZO.Graphics;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZENTEZO.Structures.Grids
{
    #region AutoGridNamer
    public class AutoGridNamer
    {

        /// <summary>
        /// Letter names in index order: 26 single letters, then 325 pairs, 2,600 triples and 14,950
        /// quadruples, 17,901 in all. An index past the end throws.
        /// </summary>
        static List<string> characternames = new List<string>();
        static List<string> numericnames = new List<string>();

        static AutoGridNamer()
        {

            List<char> c1 =  "ABCDEFGHIJKLMNOPQRSTUVWXYZ".ToCharArray().ToList();

            foreach (var item in c1)
            {
                characternames.Add(item.ToString());
            }

            // Pairs use only letters in increasing order, so "AB" follows "Z" at index 26, and
            // "AA" or "BA" never occurs.
            for (int i = 0; i < c1.Count; i++)
            {
                for (int j = i + 1; j < c1.Count; j++)
                {
                    characternames.Add(c1[i].ToString() + c1[j].ToString());
                }
            }

            // Triples and quadruples follow the same rule of strictly increasing letters, e.g.
            // "ABC" then "ABD".
            for (int i = 0; i < c1.Count; i++)
            {
                for (int j = i + 1; j < c1.Count; j++)
                {
                    for (int k = j + 1; k < c1.Count; k++)
                    {
                        characternames.Add(c1[i].ToString() + c1[j].ToString() + c1[k].ToString());
                    }
                }
            }

            for (int i = 0; i < c1.Count; i++)
            {
                for (int j = i + 1; j < c1.Count; j++)
                {
                    for (int k = j + 1; k < c1.Count; k++)
                    {
                        for (int l = k + 1; l < c1.Count; l++)
                        {
                            characternames.Add(c1[i].ToString() + c1[j].ToString() + c1[k].ToString() + c1[l].ToString());
                        }
                    }
                }
            }

            // numericnames[i] is (i + 1) as text, so index 0 is "1" and the last, index 99,998, is
            // "99999".
            for (int i = 1; i < 100000; i++)
            {
                numericnames.Add(i.ToString());
            }
        }

        /// <summary>
        /// Splits the input into X and Y lines and orders each group in place with a nested pair
        /// loop. A pair is swapped only when both rounded lengths are equal. Then the smaller
        /// StartPoint.Y (X lines) or StartPoint.X (Y lines) comes first, and StartPoint.Z breaks a
        /// tie. Pairs whose lengths differ keep their order.
        /// </summary>
        public static Grid[] SortGrids(Grid[] grids)
        {
            Grid[] xgrids = grids.Where(m => m is GridLineX).ToArray();
            Grid[] ygrids = grids.Where(m => m is GridLineY).ToArray();

            for (int i = 0; i < xgrids.Length; i++)
            {
                for (int j = i + 1; j < xgrids.Length; j++)
                {
                    GridLine grid1 = xgrids[i] as GridLine;
                    GridLine grid2 = xgrids[j] as GridLine;

                    double uzunluk1 = (grid1.EndPoint - grid1.StartPoint).Length;
                    double uzunluk2 = (grid2.EndPoint - grid2.StartPoint).Length;

                    // Lengths are compared after rounding to six decimals, so 10.0000001 and
                    // 10.0000004 count as equal.
                    if (Math.Round(uzunluk1, 6) > Math.Round(uzunluk2, 6))
                    {
                        continue;
                    }

                    if (Math.Round(uzunluk1, 6) == Math.Round(uzunluk2, 6))
                    {
                        // Example: two X lines of length 10 that start at Y 5 and Y 2 are swapped,
                        // so the one at Y 2 comes earlier. An equal Y is tested exactly, with no
                        // tolerance.
                        if (grid1.StartPoint.Y > grid2.StartPoint.Y)
                        {
                            var tmp = grid1;
                            grid1 = grid2;
                            grid2 = tmp;
                        }
                        else if (grid1.StartPoint.Y == grid2.StartPoint.Y)
                        {
                            if (grid1.StartPoint.Z > grid2.StartPoint.Z)
                            {
                                var tmp = grid1;
                                grid1 = grid2;
                                grid2 = tmp;
                            }
                        }
                    }

                    xgrids[i] = grid1;
                    xgrids[j] = grid2;
                }
            }

            // The same pass for Y lines, keyed on StartPoint.X and then Z.
            for (int i = 0; i < ygrids.Length; i++)
            {
                for (int j = i + 1; j < ygrids.Length; j++)
                {
                    GridLine grid1 = ygrids[i] as GridLine;
                    GridLine grid2 = ygrids[j] as GridLine;

                    double uzunluk1 = (grid1.EndPoint - grid1.StartPoint).Length;
                    double uzunluk2 = (grid2.EndPoint - grid2.StartPoint).Length;

                    if (Math.Round(uzunluk1, 6) > Math.Round(uzunluk2, 6))
                    {
                        continue;
                    }

                    if (Math.Round(uzunluk1, 6) == Math.Round(uzunluk2, 6))
                    {
                        if (grid1.StartPoint.X > grid2.StartPoint.X)
                        {
                            var tmp = grid1;
                            grid1 = grid2;
                            grid2 = tmp;
                        }
                        else if (grid1.StartPoint.X == grid2.StartPoint.X)
                        {
                            if (grid1.StartPoint.Z > grid2.StartPoint.Z)
                            {
                                var tmp = grid1;
                                grid1 = grid2;
                                grid2 = tmp;
                            }
                        }
                    }

                    ygrids[i] = grid1;
                    ygrids[j] = grid2;
                }
            }


            // The sorted groups are returned, X lines first, only when every input is an X or Y
            // line. Otherwise the input array is returned as it came, unsorted.
            if (xgrids.Length + ygrids.Length == grids.Length)
                return xgrids.Concat(ygrids).ToArray();

            return grids;
        }

        /// <summary>
        /// Splits lines by orientation. xler holds lines whose start and end X differ by under
        /// 1e-9, sorted by that X; yler does the same with Y. A line with both coordinates fixed
        /// lands in both arrays, and a slanted line lands in neither.
        /// </summary>
        public static void CattegoryGris(GridLine[] grids, out GridLine[] xler , out GridLine[] yler)
        {
            xler = grids
                    .Where(m => Math.Abs(m.EndPoint.X - m.StartPoint.X) < 1e-9)
                    .OrderBy(m => m.StartPoint.X)
                    .ToArray();

            yler = grids
                   .Where(m => Math.Abs(m.EndPoint.Y - m.StartPoint.Y) < 1e-9)
                   .OrderBy(m => m.StartPoint.Y)
                   .ToArray();

        }

        /// <summary>
        /// Writes the computed name to GridName, null included. A grid that is not a GridLine
        /// reaches the namers as null and so gets a null name.
        /// </summary>
        public static void SetAutoGridName(Grid grid, GridSystem system)
        {
            string name = GetAutoGridName(grid as GridLine, system);

            grid.GridName = name;
        }

        /// <summary>
        /// GridXNameType picks the scheme of the X lines, the Y lines take the other one (numbers
        /// one way, letters the other); a line of another kind gets null.
        /// </summary>
        public static string GetAutoGridName(GridLine grid,GridSystem system)
        {
            // Example: with GridXNameType Numeric, X lines are numbered and Y lines lettered; with
            // Alphabetical it is the other way round.
            var type = grid is GridLineY ? (system.GridXNameType == GridSystem.GridNameType.Numeric ? GridSystem.GridNameType.Alphabetical : GridSystem.GridNameType.Numeric) : system.GridXNameType;
            if(type == GridSystem.GridNameType.Alphabetical)
            {               
                return getcharname(grid, system);
            }
            else if (type == GridSystem.GridNameType.Numeric)
            {
                return getnumbername(grid, system);
            }

            return null;
        }

        /// <summary>
        /// Handles WestToEast systems only; any other XDirection gives null.
        /// </summary>
        private static string getcharname(GridLine grid,GridSystem system)
        {
            var grids = system.Axes;

            if (system.XDirection == GridSystem.Direction.WestToEast)
            {
                if(grid is GridLineX)
                {
                    // The index is the count of automatic X lines west of this one, so the westmost
                    // gets "A" (the first free name). Example with locations 0, 5, 10: the line at 5 gets "B".
                    var westxgrids = grids.OfType<GridLineX>().Where(m => m.IsAutoname && m.Location <= grid.Location).OrderBy(m => m.Location);

                    // Lines at the same Location count each other, so they get the same index. A
                    // line that is not automatic itself and has no automatic X line at or west of
                    // it gets -1, and so null.
                    int index = westxgrids.Count() - 1;

                    if (index < 0)
                        return null;

                    // Unless XStartingNameState is Any, the letter list is skipped and the names
                    // are numbers from 1 as text. The Y branch below reads the same X setting.
                    string name = unusedname(grid, system, index, i => system.XStartingNameState == GridSystem.StartingNameState.Any ?
                                                        characternames[i] :
                                                        (i + 1).ToString());

                    return name;
                }
                else if(grid is GridLineY)
                {
                    // The index is the count of automatic Y lines with a smaller Location, so the
                    // line with the smallest Location gets "A" (the first free name).
                    var eastygrids = grids.OfType<GridLineY>().Where(m => m.IsAutoname && m.Location < grid.Location).OrderBy(m => m.Location);

                    // The comparison is strict, so the index cannot be -1, and lines at the same
                    // Location share an index.
                    int index = eastygrids.Count();

                    string name = unusedname(grid, system, index, i => system.XStartingNameState == GridSystem.StartingNameState.Any ?
                                                        characternames[i] :
                                                        (i + 1).ToString());

                    return name;
                }
                else
                    return null;
            }

            return null;
        }

        /// <summary>
        /// The index-th of the names that no kept (not automatically named) line of the grid's
        /// kind holds: with 1 and 2 kept, the automatic lines take 3, 4, ... in order.
        /// </summary>
        private static string unusedname(GridLine grid, GridSystem system, int index, Func<int, string> name)
        {
            // Only labels of manually named lines of exactly the same runtime type are reserved.
            // Other automatic lines are not, so two automatic lines with the same index get the
            // same name.
            var kept = new HashSet<string>(system.Axes.Where(m => !m.IsAutoname && m.GetType() == grid.GetType()).Select(m => m.Label));
            // free counts only unreserved names, because the && stops it from advancing on
            // reserved ones. Trace with reserved {"A", "C"} and index 1: "A" is skipped, "B" makes
            // free 0, "C" is skipped, and "D" makes free 1 and is returned. The loop has no other
            // exit.
            for (int i = 0, free = -1; ; i++)
                if (!kept.Contains(name(i)) && ++free == index)
                    return name(i);
        }

        /// <summary>
        /// As getcharname with numbers: the X line and the Y line with the smallest Location get
        /// "1".
        /// </summary>
        private static string getnumbername(GridLine grid,GridSystem system)
        {
            var grids = system.Axes;

            if (system.XDirection == GridSystem.Direction.WestToEast)
            {
                if (grid is GridLineX)
                {
                    // Here X lines use the strict comparison and Y lines below use <= with the -1
                    // check, the reverse of getcharname.
                    var eastygrids = grids.OfType<GridLineX>().Where(m => m.IsAutoname && m.Location < grid.Location).OrderBy(m => m.Location);

                    int index = eastygrids.Count();

                    // numericnames[i] equals (i + 1).ToString() for every i below 99,999, so both
                    // choices give the same names in that range.
                    string name = unusedname(grid, system, index, i => system.XStartingNameState == GridSystem.StartingNameState.Any ?
                                                            numericnames[i] :
                                                            (i + 1).ToString());

                    return name;
                }
                else if (grid is GridLineY)
                {
                    var westxgrids = grids.OfType<GridLineY>().Where(m => m.IsAutoname && m.Location <= grid.Location).OrderBy(m => m.Location);

                    int index = westxgrids.Count() - 1;

                    if (index < 0)
                        return null;

                    string name = unusedname(grid, system, index, i => system.XStartingNameState == GridSystem.StartingNameState.Any ?
                                                            numericnames[i] :
                                                            (i + 1).ToString());

                    return name;
                }
                else
                    return null;
            }

            return null;
        }
    }
    #endregion
}
