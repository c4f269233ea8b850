using System.Collections.Generic;
using ZENTEZO.FiniteElements.States;

namespace ZENTEZO.Structures.DesingCodes
{
    /// <summary>
    /// The analysis state of a structure: the seismic state its earthquake code works in, and the
    /// states kept after each analysis.
    /// </summary>
    public class StructureState
    {
        public EarthQuakeState DepremState { get; set; } = new EarthQuakeState();

        public List<SerializibleState> States { get; } = new List<SerializibleState>();
    }

    /// <summary>
    /// A state kept in the structure's state history.
    /// </summary>
    public class SerializibleState
    {
        public FeaState State { get; set; }
    }

    /// <summary>
    /// The analysis state an earthquake code builds (EartQuakeCodeBase.GetState): the seismic
    /// values it starts from.
    /// </summary>
    public class EarthQuake_FeaState : FeaState
    {
        public EarthQuakeState DepremState { get; set; }
    }

    /// <summary>
    /// The seismic values of a structure under its earthquake code: the equivalent static base
    /// shears, the modal (response spectrum) values per direction, the shear checks and the storey
    /// drift checks. -1 marks a value not computed yet.
    /// </summary>
    public class EarthQuakeState
    {
        /// <summary>
        /// Design ground acceleration.
        /// </summary>
        public float ag;

        /// <summary>
        /// Additional load factor applied to the static loads.
        /// </summary>
        public float P_w2;

        public float[] AlfaP = { 0 };

        public List<DisplacementCheckResult> depremTeleme = new List<DisplacementCheckResult>();

        public DynamicSpectrumInfo DynamicSpectrum = new DynamicSpectrumInfo();

        public ŞuanlıkCalistırılmıyor StaticTorsion;

        public StaticBasestoryCalculationSectionGroup StaticInfo = new StaticBasestoryCalculationSectionGroup();
        public StaticBasestoryCalculationSectionGroup StaticX = new StaticBasestoryCalculationSectionGroup();
        public StaticBasestoryCalculationSectionGroup StaticY = new StaticBasestoryCalculationSectionGroup();

        public ShearCheckInfo ShearX = new ShearCheckInfo();
        public ShearCheckInfo ShearY = new ShearCheckInfo();

        public ModalDynamicCalculationGroup DynamicX = new ModalDynamicCalculationGroup();
        public ModalDynamicCalculationGroup DynamicY = new ModalDynamicCalculationGroup();

        /// <summary>
        /// The storey forces of the master levels per direction.
        /// </summary>
        public MasterLevelForces MasterX = new MasterLevelForces();
        public MasterLevelForces MasterY = new MasterLevelForces();

        /// <summary>
        /// The directions of the response spectrum analysis (X and Y).
        /// </summary>
        public List<SpectrumWorkItem> inSpectrumDatas = new List<SpectrumWorkItem>
        {
            new SpectrumWorkItem { DirectionAngle = 0 },
            new SpectrumWorkItem { DirectionAngle = System.Math.PI / 2 },
        };

        /// <summary>
        /// Scales of the modal results: to the equivalent static base shear, to the real mass, and
        /// to the minimum base shear.
        /// </summary>
        public class DynamicSpectrumInfo
        {
            public float EşitlikScale = 1;
            public float GerçekKütleScale = 1;
            public float MinKesmeScale = 1;
        }

        /// <summary>
        /// Static torsion values; not worked out for now ("şimdilik çalıştırılmıyor").
        /// </summary>
        public class ŞuanlıkCalistırılmıyor
        {
        }

        /// <summary>
        /// Equivalent static values of the base storey in one direction: spectral values, the
        /// base shear (Vt1) and its share (BSr1).
        /// </summary>
        public record StaticBasestoryCalculationSectionGroup
        {
            public float As1 { get; set; } = -1;
            public float BSr1 { get; set; } = -1;
            public float Kc1 { get; set; } = 1;
            public float Vt1 { get; set; } = -1;
            public float Sar { get; set; }
            public float dbSA { get; set; }
        }

        /// <summary>
        /// Shear check values of one direction.
        /// </summary>
        public class ShearCheckInfo
        {
            public float Cy1 = 1;
            public float Py = 1;
            public float Vsd = 1;
            public float Qdesign = 1;
        }

        /// <summary>
        /// Modal (response spectrum) values of one direction: the spectrum periods, the damping
        /// ratio, the spectral values and the base shear by the spectrum.
        /// </summary>
        public record ModalDynamicCalculationGroup
        {
            public float Fw1 { get; set; } = -1;
            public float Sad1 { get; set; } = -1;
            public float Sae1 { get; set; } = -1;
            public float Tcx { get; set; }
            public float Tcy { get; set; }
            public float Tx { get; set; }
            public float Ty { get; set; }
            public float ksiX { get; set; }
            public float ksiY { get; set; }
            public float n { get; set; }
            public float minspektrumgore { get; set; }
            public bool SkipCalculation { get; set; }
        }

        /// <summary>
        /// The storey forces of the master levels in one direction.
        /// </summary>
        public class MasterLevelForces
        {
            public List<LevelForce> LevelCombinations = new List<LevelForce>();
        }

        /// <summary>
        /// The seismic force of one level, in the direction at angle 0.
        /// </summary>
        public class LevelForce
        {
            public float FXInclinedBy0;
            public float FYInclinedBy0;
        }
    }

    /// <summary>
    /// The drift check of one storey in one direction: its largest displacement and drift and the
    /// allowed drift.
    /// </summary>
    public class DisplacementCheckResult
    {
        public DisplacementCheckResult(object story, Graphics.Vector3d direction, double displacement, double delta, double limit, object combination)
        {
            Story = story;
            Direction = direction;
            Displacement = displacement;
            Delta = delta;
            Limit = limit;
            Combination = combination;
        }

        public object Story;
        public Graphics.Vector3d Direction;
        public double Displacement;
        public double Delta;
        public double Limit;
        public object Combination;

        public bool IsSafe => Delta <= Limit;
    }
}
