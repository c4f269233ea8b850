using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Structures.DesingCodes.ResultBases.EarthQuake;
using ZENTEZO.Structures.Grids;

namespace ZENTEZO.Structures.DesingCodes
{
    /// <summary>
    /// The storey levels of a structure as the earthquake codes see them: one level per storey,
    /// lowest first.
    /// </summary>
    public class LevelData
    {
        private readonly Structure yapı;
        private readonly Dictionary<Story, MasterLevel> levels = new Dictionary<Story, MasterLevel>();

        public LevelData(Structure yapı)
        {
            this.yapı = yapı;
        }

        /// <summary>
        /// The levels of the structure's storeys, lowest first; each keeps the height up to the
        /// next one (Basehigh).
        /// </summary>
        public MasterLevel[] StructureLevelsCOPY
        {
            get
            {
                var all = (yapı.AksSystem.Stories ?? new Story[0]).OrderBy(s => s.StoryHeight)
                    .Select(s => levels.TryGetValue(s, out var l) ? l : levels[s] = new MasterLevel(s)).ToArray();
                for (int i = 0; i < all.Length; i++)
                    all[i].Basehigh = i + 1 < all.Length ? all[i + 1].Elevation - all[i].Elevation : 0;
                return all;
            }
        }

        public IEnumerable<MasterLevel> Level => StructureLevelsCOPY;

        /// <summary>
        /// The levels of the storey floors; drawing-only storeys are left out.
        /// </summary>
        public MasterLevel[] GetMasterLevels() => StructureLevelsCOPY.Where(l => !l.Level.IsDrawingStory).ToArray();

        public MasterLevel GetTheLowestLevel() => GetMasterLevels().FirstOrDefault();

        /// <summary>
        /// The base storey a code works from: the level nearest the basement top when the code has
        /// a basement, else the lowest level.
        /// </summary>
        public MasterLevel GetSpecialStory(EartQuakeCodeBase code)
        {
            var bodrum = code.GetDepremAltKotuYüksekliği();
            return bodrum == null ? GetTheLowestLevel() : GetMasterLevels().OrderBy(l => Math.Abs(l.Elevation - bodrum.Value)).FirstOrDefault();
        }

        /// <summary>
        /// The longest natural period found by the structure's modal analyses (0 before one ran).
        /// </summary>
        public double LongestPeriod => yapı.LoadManager.LoadCases.OfType<LoadCaseModal>().Where(m => m.Results != null)
            .SelectMany(m => m.Results).Select(r => r.Period).DefaultIfEmpty(0).Max();

        /// <summary>
        /// The values a spectrum pass works out for one level.
        /// </summary>
        public class DerivedCalculationSectionGroup
        {
            public DerivedCalculationSectionGroup(MasterLevel level)
            {
                Level = level;
            }

            public MasterLevel Level { get; }

            public SecondDesignInfo SadecedesignİnfoissecondtimeEurocodea3;

            /// <summary>
            /// The level's displacement in the direction at the angle (radians from X).
            /// </summary>
            public double InfoDisplacementByAngle(double angle)
            {
                return Level.DisplacementX * Math.Cos(angle) + Level.DisplacementY * Math.Sin(angle);
            }
        }

        /// <summary>
        /// The values of a second design pass, per earthquake direction.
        /// </summary>
        public class SecondDesignInfo
        {
            public Dictionary<int, List<double>> EarthQuakeDirectionInfo = new Dictionary<int, List<double>>();
        }
    }

    /// <summary>
    /// One storey level: its storey, elevation, the height up to the next level, its spectrum
    /// shears and its displacements.
    /// </summary>
    public class MasterLevel
    {
        public MasterLevel(Story story)
        {
            Level = story;
        }

        public Story Level { get; }

        public float Elevation => Level.Elevation;

        public float Height => Elevation;

        /// <summary>
        /// The height from this level up to the next one.
        /// </summary>
        public float Basehigh;

        /// <summary>
        /// The finite element nodes of the level.
        /// </summary>
        public FiniteElements.NodeFE[] Eleman => (Level.GetStoryNodes() ?? new NodeSt[0]).Select(n => n.NodeFe).Where(n => n != null).ToArray();

        /// <summary>
        /// The period the level's seismic shear is referred to.
        /// </summary>
        public double ReferansPeriodu;

        /// <summary>
        /// The level's largest displacements by the spectrum analysis.
        /// </summary>
        public double DisplacementX, DisplacementY;

        public List<StorySpectrumData> SpectrumDatas = new List<StorySpectrumData>();
        public List<StorySpectrumData> StorySpectrumDatas = new List<StorySpectrumData>();

        /// <summary>
        /// The level's displacements in the inclined spectrum directions.
        /// </summary>
        public List<double> DynamicInclined_TDRENK_E2 = new List<double>();
        public List<double> DynamicInclinedDeterminded_TDRENK_E2 = new List<double>();
    }

    /// <summary>
    /// The spectrum values of a level by one spectrum case.
    /// </summary>
    public class StorySpectrumData
    {
        public SpectrumShear TDRENK_E2 = new SpectrumShear();
    }

    public class SpectrumShear
    {
        public float ShearScale;
    }

    /// <summary>
    /// The design state of an earthquake direction before a pass: the level values it had.
    /// </summary>
    public class DepremDesignStates
    {
        public IEnumerable<LevelData.DerivedCalculationSectionGroup> LevelDatas = Enumerable.Empty<LevelData.DerivedCalculationSectionGroup>();
    }

    /// <summary>
    /// One direction of the response spectrum analysis an earthquake code runs: the passes it
    /// makes, the level values each pass works out and the drift check of its levels.
    /// </summary>
    public class SpectrumWorkItem
    {
        public double DirectionAngle;

        /// <summary>
        /// Number of passes; only the first runs, the others are marked done.
        /// </summary>
        public int Numorstrı = 1;

        public bool Çalışıyormu = true;

        public float[] AlfaP = { 0 };

        public DepremDesignStates BeforeState = new DepremDesignStates();

        public IEnumerable<LevelData.DerivedCalculationSectionGroup> LevelDatas = Enumerable.Empty<LevelData.DerivedCalculationSectionGroup>();

        public List<MasterLevel> Levels = new List<MasterLevel>();

        /// <summary>
        /// The levels the accidental eccentricity acts at; null for the master levels.
        /// </summary>
        public MasterLevel[] EccentricLevel;

        /// <summary>
        /// The horizontal-only (Sadeceel) and vertical-only (Sadecedik) parts of the direction.
        /// </summary>
        public SpectrumWorkState Sadeceel = new SpectrumWorkState();
        public SpectrumWorkState Sadecedik = new SpectrumWorkState();

        /// <summary>
        /// The item works in the structure's context while its passes run.
        /// </summary>
        public bool InContext;

        public void FlipContext() => InContext = !InContext;

        /// <summary>
        /// The drift check of the levels in the item's direction: each level's drift is its
        /// displacement less that of the level below.
        /// </summary>
        public void ResultDisplacementCheck(float sign, float[][] values, bool precisewidth, List<MasterLevel> levels, MasterLevel[] eccentriclevels, out StoryHDefRes[] hdr)
        {
            var ordered = levels.Distinct().OrderBy(l => l.Elevation).ToArray();
            hdr = new StoryHDefRes[ordered.Length];
            for (int i = 0; i < ordered.Length; i++)
            {
                var disp = ordered[i].DisplacementX * Math.Cos(DirectionAngle) + ordered[i].DisplacementY * Math.Sin(DirectionAngle);
                var below = i == 0 ? 0 : ordered[i - 1].DisplacementX * Math.Cos(DirectionAngle) + ordered[i - 1].DisplacementY * Math.Sin(DirectionAngle);
                hdr[i] = new StoryHDefRes { Kat = ordered[i].Level, H = (float)(i == 0 ? ordered[i].Elevation : ordered[i].Elevation - ordered[i - 1].Elevation), DeltaDisp = disp - below };
            }
        }

        /// <summary>
        /// Drops level values with no level.
        /// </summary>
        public void AdjustLevelDatas()
        {
            LevelDatas = LevelDatas.Where(l => l.Level != null).ToArray();
        }

        /// <summary>
        /// Keeps the level values as the state the next analysis starts from.
        /// </summary>
        public void CompleteState()
        {
            BeforeState = new DepremDesignStates { LevelDatas = LevelDatas };
        }
    }

    /// <summary>
    /// A part of a spectrum direction: the analysis it reads and the levels it works on.
    /// </summary>
    public class SpectrumWorkState
    {
        public bool InStateContext;

        public void FlipStateContext() => InStateContext = !InStateContext;

        public object TempAnalysis;

        public MasterLevel[] AnalysisMasterLevels;

        public double DirectionAngle;
    }

    /// <summary>
    /// Sequence helpers the earthquake codes use.
    /// </summary>
    public static class LevelSequences
    {
        /// <summary>
        /// The items up to the first for which the condition fails (that one left out).
        /// </summary>
        public static IEnumerable<T> TakeUntil<T>(this IEnumerable<T> source, Func<T, bool> condition) => source.TakeWhile(condition);

        /// <summary>
        /// The items that stand in the range.
        /// </summary>
        public static IEnumerable<T> TakeWhileInRange<T>(this IEnumerable<T> source, IEnumerable<T> range) => source.Where(range.Contains);

        public static T? MinOrNull<T>(this IEnumerable<T> source) where T : struct => source.Any() ? source.Min() : (T?)null;

        /// <summary>
        /// 1 when the sequence has items and all of them meet the condition, else 0.
        /// </summary>
        public static int TakeAll<T>(this IEnumerable<T> source, Func<T, bool> condition) => source != null && source.Any() && source.All(condition) ? 1 : 0;

        public static bool IsStrictlyPositive(this int value) => value > 0;

        public static IEnumerable<T> Order<T, TKey>(this IEnumerable<T> source, bool descending, Func<T, TKey> key) => descending ? source.OrderByDescending(key) : source.OrderBy(key);

        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source)
                action(item);
        }
    }
}
