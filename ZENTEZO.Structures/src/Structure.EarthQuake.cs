using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.Structures.DesingCodes;
using ZENTEZO.Structures.Grids;

namespace ZENTEZO.Structures
{
    // Members of Structure that the earthquake codes use.
    public partial class Structure
    {
        /// <summary>
        /// The analysis state of the structure, with the seismic state its earthquake code works in.
        /// </summary>
        public StructureState State { get; } = new StructureState();

        /// <summary>
        /// The structure seen as a building: its nodes and levels.
        /// </summary>
        public StructuralBlockData StructuralBlockData => new StructuralBlockData(this);

        /// <summary>
        /// The seismic analysis data per storey; null lists until a seismic analysis fills them.
        /// </summary>
        public EarthQuakeData EarthQuakeData { get; } = new EarthQuakeData();

        /// <summary>
        /// The analysis results of the structure by case number.
        /// </summary>
        public StructureAnalysisResults AnalysisResult => new StructureAnalysisResults(this);

        /// <summary>
        /// The response at the positions of the given values: the load the response function gives
        /// for each value, where the value acts.
        /// </summary>
        public ForceResultNode GetResponseValues0PositioDependent(PositionValue[] values, double[] locations, System.Func<PositionValue, Graphics.Vector3d> response)
        {
            return new ForceResultNode(values.Select(v => new PositionValue(v.Position, response(v))).ToArray());
        }

        private LevelData leveldata;

        /// <summary>
        /// The storey levels of the structure.
        /// </summary>
        public LevelData LevelData => leveldata ??= new LevelData(this);

        /// <summary>
        /// The weight of the structure's steel members (their mass by the steel take-off times g),
        /// the gravity load the code's base shear is worked out from.
        /// </summary>
        public double GetTotalGravityWeight(EartQuakeCodeBase code)
        {
            return new Metraj.StructureWeightCalculater(this).CalculateSteelFrameWeight() * ZENTEZO.FiniteElements.Calculate.Gravity;
        }
    }

    /// <summary>
    /// The structure seen as a building for the earthquake codes.
    /// </summary>
    public class StructuralBlockData
    {
        private readonly Structure yapı;

        public StructuralBlockData(Structure yapı)
        {
            this.yapı = yapı;
        }

        public IEnumerable<NodeSt> BuildingNodes => yapı.GetStructureNodes() ?? Enumerable.Empty<NodeSt>();

        public MasterLevel[] GetMasterLevels() => yapı.LevelData.GetMasterLevels();

        public MasterLevel GetTheLowestLevel() => yapı.LevelData.GetTheLowestLevel();
    }

    /// <summary>
    /// The seismic analysis data of a structure, per storey and direction.
    /// </summary>
    public class EarthQuakeData
    {
        public List<EarthQuakeAnalysisData> AnlysisिDataX;
        public List<EarthQuakeAnalysisData> AnlysisिDataY;

        /// <summary>
        /// The storey checks of the last checked earthquake cases (EsdegerEarthQuakeBase.ControlStoryDrifts):
        /// drifts and second-order index, torsional (A1) and soft-storey (B2) irregularities.
        /// </summary>
        public List<DesingCodes.ResultBases.EarthQuake.StoryHDefRes> StoryDrifts = new List<DesingCodes.ResultBases.EarthQuake.StoryHDefRes>();
        public List<DesingCodes.ResultBases.EarthQuake.StoryTorsionRes> StoryTorsions = new List<DesingCodes.ResultBases.EarthQuake.StoryTorsionRes>();
        public List<DesingCodes.ResultBases.EarthQuake.StoryYumusakRes> StorySoftness = new List<DesingCodes.ResultBases.EarthQuake.StoryYumusakRes>();
    }

    /// <summary>
    /// The seismic analysis data of one storey in one direction: its period and behaviour factor,
    /// and its largest displacement and drift with the combination that gives the drift.
    /// </summary>
    public class EarthQuakeAnalysisData
    {
        public double Ta;
        public double R;
        public MasterLevel Level;
        public Story StoryA => Level?.Level;
        public double MaxNodeDisplacementX, MaxNodeDisplacementY;
        public double MaxNodeDeltaX, MaxNodeDeltaY;
        public LoadCombination DeltaXCombination, DeltaYCombination;
    }

    /// <summary>
    /// The per-storey drift data a spectrum case gives the earthquake codes (ControlDeflection).
    /// </summary>
    public static class SpectrumCaseStoryData
    {
        private static readonly ConditionalWeakTable<LoadCaseResponseSpectrum, EarthQuakeData> data = new ConditionalWeakTable<LoadCaseResponseSpectrum, EarthQuakeData>();

        extension(LoadCaseResponseSpectrum spectrum)
        {
            public List<EarthQuakeAnalysisData> AnlysisिDataX => Get(spectrum).AnlysisिDataX;

            public List<EarthQuakeAnalysisData> AnlysisिDataY => Get(spectrum).AnlysisिDataY;
        }

        private static EarthQuakeData Get(LoadCaseResponseSpectrum spectrum) =>
            data.GetValue(spectrum, c => new EarthQuakeData { AnlysisिDataX = new List<EarthQuakeAnalysisData>(), AnlysisिDataY = new List<EarthQuakeAnalysisData>() });
    }
}
