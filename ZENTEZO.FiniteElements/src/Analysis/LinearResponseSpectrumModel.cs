using System.Linq;
using ZENTEZO.FiniteElements.Analysis.AnalysisOptions;
using ZENTEZO.FiniteElements.Loads.LoadCases;

namespace ZENTEZO.FiniteElements.Solvers
{
    /// <summary>
    /// How the modal responses of a spectrum analysis are combined.
    /// </summary>
    public enum SpectrumMethod
    {
        SRSS,
        CQC,
        CQC3,
    }

    /// <summary>
    /// A linear response spectrum analysis of a structure in two horizontal directions, from the
    /// nodes of its base level, with the damping ratio and modal combination given.
    /// </summary>
    public class LinearResponseSpectrumModel
    {
        public LinearResponseSpectrumModel(Solver solver, LoadCase loadx, LoadCase loady, NodeFE[] basenodes, float damping, SpectrumMethod method)
        {
            Solver = solver;
            Cases = new[] { loadx, loady };
            BaseNodes = basenodes;
            Damping = damping;
            Method = method;
        }

        public Solver Solver { get; }
        public LoadCase[] Cases { get; }
        public NodeFE[] BaseNodes { get; }
        public float Damping { get; }
        public SpectrumMethod Method { get; }

        public ResponseSpectrumAnalysis CreateAnalysis(ResponseSpectrumAnalysisOptions options)
        {
            return new ResponseSpectrumAnalysis(this, options);
        }
    }

    /// <summary>
    /// The analysis of a response spectrum model: its cases get the model's damping
    /// (Generate), then the solver solves them, with the modal cases they rest on (InvokeWith).
    /// </summary>
    public class ResponseSpectrumAnalysis
    {
        private readonly LinearResponseSpectrumModel model;

        public ResponseSpectrumAnalysis(LinearResponseSpectrumModel model, ResponseSpectrumAnalysisOptions options)
        {
            this.model = model;
            Options = options;
            AnalysisPackage = model.Cases;
        }

        public ResponseSpectrumAnalysisOptions Options { get; }

        /// <summary>
        /// The cases the analysis runs.
        /// </summary>
        public LoadCase[] AnalysisPackage { get; }

        public Solver Solver => model.Solver;

        public void Generate(LoadCase[] package)
        {
            foreach (var loadcase in package)
                loadcase.Value = model.Damping;
        }

        public void InvokeWith(Solver solver)
        {
            solver.SolveResponseSpectrum(AnalysisPackage.OfType<LoadCaseResponseSpectrum>().ToArray());
        }
    }
}

namespace ZENTEZO.FiniteElements.Analysis.AnalysisOptions
{
    /// <summary>
    /// Options of a response spectrum analysis: the number of modes used (0 for all).
    /// </summary>
    public class ResponseSpectrumAnalysisOptions
    {
        public int ModeCount;
    }
}
