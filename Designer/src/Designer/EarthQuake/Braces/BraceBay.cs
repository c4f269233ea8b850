using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.DesingCodes;
using ZENTEZO.Structures.StructureElements.Frames;

namespace Designer.EarthQuake.Braces
{
    /// <summary>
    /// A storey drift: its signed value (Y) and its value over the storey height (Ya).
    /// </summary>
    public class StoryDrift
    {
        public float Y { get; set; }
        public float Ya { get; set; }
    }

    /// <summary>
    /// An earthquake load case of a brace bay, by the drift it gives.
    /// </summary>
    public class EarthQuakeLoadCases
    {
        public StoryDrift LoadCase { get; set; } = new StoryDrift();
    }

    /// <summary>
    /// The internal forces of a brace under one load case: axial force, moment and shear.
    /// </summary>
    public class LoadCasesCalculations
    {
        public float? N { get; set; }
        public float? M { get; set; }
        public float? V { get; set; }
    }

    /// <summary>
    /// The load cases a brace is designed under: the brace forces of each case, and the earthquake
    /// cases in the positive and negative X direction.
    /// </summary>
    public class BraceLoadCases : List<LoadCasesCalculations>
    {
        public EarthQuakeLoadCases EarthquakeLoadCaseXpos { get; set; }
        public EarthQuakeLoadCases EarthquakeLoadCaseXneg { get; set; }

        /// <summary>
        /// The case at the index, null when there is none.
        /// </summary>
        public new LoadCasesCalculations this[int index] => index < Count ? base[index] : null;
    }

    /// <summary>
    /// The brace load cases an earthquake code keeps.
    /// </summary>
    public static class EarthQuakeBraceLoadCases
    {
        private static readonly ConditionalWeakTable<EartQuakeCodeBase, BraceLoadCases> cases = new();

        extension(EartQuakeCodeBase code)
        {
            public BraceLoadCases LoadCases => cases.GetValue(code, c => new BraceLoadCases());
        }
    }

    /// <summary>
    /// A column of a brace bay.
    /// </summary>
    public class BayColumn
    {
        public Column BaseColumn { get; set; }
    }

    /// <summary>
    /// The drifts of a brace bay in its two directions.
    /// </summary>
    public class BayDrifts
    {
        public StoryDrift LDeplasman1 { get; set; } = new StoryDrift();
        public StoryDrift LDeplasman3 { get; set; } = new StoryDrift();
    }

    /// <summary>
    /// A brace bay: its lanes (the column lines on its two sides) with their columns and the
    /// columns where the lanes cross, and its drifts.
    /// </summary>
    public class BraceFrame
    {
        public List<BayColumn>[] LaneColumns { get; set; } = { new List<BayColumn>(), new List<BayColumn>() };

        /// <summary>
        /// The index of each lane among the crossing lanes.
        /// </summary>
        public int[] LaneIndexes { get; set; } = { 0, 1 };

        public BayColumn[,] LaneIntersects { get; set; } = new BayColumn[2, 2];

        public BayDrifts Braces { get; set; } = new BayDrifts();

        public int LaneIndex(int lane) => LaneIndexes[lane];
    }

    /// <summary>
    /// A concentric brace: its length, the earthquake code it is designed by and its bay.
    /// </summary>
    public class BraceInfo
    {
        public float Length { get; set; }
        public EartQuakeCodeBase BaseSettings { get; set; }
        public BraceFrame Frame { get; set; } = new BraceFrame();
    }
}
