using System.Linq;
using System.Collections.Generic;
using System.Threading;
using ZENTEZO.FiniteElements.Loads.FrameLoads;
using ZENTEZO.FiniteElements.States;

namespace ZENTEZO.FiniteElements.Loads.LoadCases
{
    public abstract partial class LoadCaseBase
    {
        static int lastcaseno;

        /// <summary>
        /// The analysis state (FeaState) the case belongs to; null when it belongs to none.
        /// </summary>
        public FeaState ContainingFeaState { get; set; }

        /// <summary>
        /// Gives the case a new unique number (caseno).
        /// </summary>
        public void SetId()
        {
            caseno = Interlocked.Increment(ref lastcaseno);
        }

        /// <summary>
        /// Numbers of the seismic cases a code builds: the spectrum cases in X (named 102_EX) and
        /// in Y (103_EY), the vertical one, and the accidental eccentricity one.
        /// </summary>
        public const int X = 102, Y = 103, Z = 104, Delta = 105;
    }

    public abstract partial class LoadCase
    {
        protected LoadCase()
        {
        }

        protected LoadCase(string name)
        {
            this.Name = name;
        }

        /// <summary>
        /// The case's name (LoadCaseBase's own setter refuses a name, so the cases keep it here).
        /// </summary>
        public override string Name { get; set; }

        /// <summary>
        /// 1-based column of this case in the structure's displacement matrix
        /// (FeStructure.DisplacementVector).
        /// </summary>
        public int CalculatedCombinationNumber { get; set; }

        /// <summary>
        /// Damping ratio of a dynamic case (response spectrum).
        /// </summary>
        protected double Sönümoranı;

        /// <summary>
        /// The value a code gives the case: the damping ratio of a dynamic case.
        /// </summary>
        public float Value { get => (float)Sönümoranı; set => Sönümoranı = value; }

        public string Description { get; set; }

        /// <summary>
        /// The seismic case type: a quake case in the direction it names.
        /// </summary>
        public LoadType LoadType
        {
            get => Direction == CaseDirection.Y ? LoadType.EarthquakeY : LoadType.EarthquakeX;
            set
            {
                CaseType = LoadCaseType.Quake;
                Direction = value == LoadType.EarthquakeY ? CaseDirection.Y : CaseDirection.X;
            }
        }

        /// <summary>
        /// Limit stiffness the static solver divides the frame axial stiffness by (E·A / limit).
        /// </summary>
        public double Defaultlimitstiff { get; set; }

        /// <summary>
        /// Displacements of the solved cases, kept while a solver runs (cleared by StaticSolver.Destroy).
        /// </summary>
        public static Dictionary<LoadCase, double[]> LoadCasesDisplacement = new Dictionary<LoadCase, double[]>();

        /// <summary>
        /// Cases solved by the running solver.
        /// </summary>
        public static List<LoadCase> LoadCaseList = new List<LoadCase>();

        /// <summary>
        /// Displacement of the case being solved.
        /// </summary>
        public static double[] CurrenLoadCaseDisplacement;

        /// <summary>
        /// True for the cases that come from a modal analysis: mode results and response spectra.
        /// </summary>
        public bool IsModalCase()
        {
            return this is ModalCaseResult || this is LoadCaseResponseSpectrum || this is LoadCaseResponseSpectrumBZ;
        }
    }
}

namespace ZENTEZO.FiniteElements.Loads.LoadCases
{
    using ZENTEZO.Numerics.LinearAlgebra;

    public partial class LoadCaseModal
    {
        /// <summary>
        /// Displacement of every degree of freedom that the modal case gives; null until set.
        /// </summary>
        public double[] DisplacementResult { get; set; }

        /// <summary>
        /// The entries of DisplacementResult at the given degrees of freedom; null when there is no
        /// result.
        /// </summary>
        public Vector GetDisplacment(int[] displacementindex)
        {
            if (DisplacementResult == null) return null;
            var disp = new Vector(displacementindex.Length);
            for (int i = 0; i < displacementindex.Length; i++)
                disp[i] = DisplacementResult[displacementindex[i]];
            return disp;
        }

        /// <summary>
        /// The modes as loads, each numbered (CQCID) by its place.
        /// </summary>
        public System.Collections.Generic.List<ModalCaseResult> Loads
        {
            get
            {
                var modes = Results ?? new ModalCaseResult[0];
                for (int i = 0; i < modes.Length; i++) modes[i].CQCID = i;
                return modes.ToList();
            }
        }

        /// <summary>
        /// The spectrum case along X last worked out on this modal case.
        /// </summary>
        public LoadCaseResponseSpectrum SpecX { get; set; }
    }
}
