/*
 * Constructors for the solver classes and their result classes. Each forwards to its base either
 * the model, the preceding solve and the captured structure state, or, for the time-integration
 * matrix classes, the stiffness, mass, analysis and time step. The analysis-specific solvers then
 * keep their own analysis definition in a field, which their Solve methods read later.
 */
namespace SonluEleman
{
  public partial class FESolver2
  {
    public abstract partial class SolveStepped
    {
      /// <summary>
      /// Protected because SolveStepped is abstract; SolvePush and SolveTH reach it through their
      /// own constructors, which pass the same three values on to SolveX.
      /// </summary>
      protected SolveStepped(FEModel f, SolveX PreSolve, AnalysisChain.StructureState laststate) : base(f, PreSolve, laststate)
      {
      }

      public partial class StepResult
      {
        /// <summary>
        /// A step result records the load case it stands for and the solve that produced it;
        /// JntReact later goes through StepOf to reach the model and EndForces.
        /// </summary>
        internal StepResult(LoadCase LCase, SolveX StepOf) : base(LCase, StepOf)
        {
        }
      }
    }

    public partial class SolvePush
    {
      /// <summary>
      /// APush is stored after the base constructor has set Model, PreSolve and LastState; Solve
      /// reads hinges, increment load, limits and continuation from it.
      /// </summary>
      internal SolvePush(FEModel f, SolveX PreSolve, AnalysisChain.StructureState laststate, AnalPush APush) : base(f, PreSolve, laststate) => this.APush = APush;
    }

    public partial class SolveTH
    {
      /// <summary>
      /// ATHist supplies time step, damping coefficients, integration type and ground motion
      /// functions to SolveSteps.
      /// </summary>
      internal SolveTH(FEModel f, SolveX PreSolve, AnalysisChain.StructureState laststate, AnalTimeHistNonlin ATHist) : base(f, PreSolve, laststate) => this.ATHist = ATHist;

      internal abstract partial class THNewmBase
      {
        /// <summary>
        /// Passes stiffness, mass, analysis and time step straight to THMatrixBase; the Newmark
        /// constants Ɣ and β are kept here.
        /// </summary>
        internal THNewmBase(AnalizFonkPub.UpperSparseMatrix stiffness, AnalizFonkPub.UpperSparseMatrix mass, AnalTimeHistNonlin athist, double timeStep) : base(stiffness, mass, athist, timeStep)
        {
        }
      }

      internal partial class NewmChop
      {
        internal NewmChop(AnalizFonkPub.UpperSparseMatrix stiffness, AnalizFonkPub.UpperSparseMatrix mass, AnalTimeHistNonlin athist, double timeStep) : base(stiffness, mass, athist, timeStep)
        {
        }
      }

      internal partial class THNewmOsees
      {
        internal THNewmOsees(AnalizFonkPub.UpperSparseMatrix stiffness, AnalizFonkPub.UpperSparseMatrix mass, AnalTimeHistNonlin athist, double timeStep) : base(stiffness, mass, athist, timeStep)
        {
        }
      }

      internal partial class HHTCuong
      {
        internal HHTCuong(AnalizFonkPub.UpperSparseMatrix stiffness, AnalizFonkPub.UpperSparseMatrix mass, AnalTimeHistNonlin athist, double timeStep) : base(stiffness, mass, athist, timeStep)
        {
        }
      }

      internal partial class THWilsθChop
      {
        internal THWilsθChop(AnalizFonkPub.UpperSparseMatrix stiffness, AnalizFonkPub.UpperSparseMatrix mass, AnalTimeHistNonlin athist, double timeStep) : base(stiffness, mass, athist, timeStep)
        {
        }
      }

      internal partial class THAvarAccChop
      {
        internal THAvarAccChop(AnalizFonkPub.UpperSparseMatrix stiffness, AnalizFonkPub.UpperSparseMatrix mass, AnalTimeHistNonlin athist, double timeStep) : base(stiffness, mass, athist, timeStep)
        {
        }
      }
    }

    public partial class SolveLinear
    {
      internal SolveLinear(FEModel f, SolveX PreSolve, AnalysisChain.StructureState laststate) : base(f, PreSolve, laststate)
      {
      }
    }

    public partial class SolveResponseSpect
    {
      /// <summary>
      /// ADep gives spectrum, direction, scale factor and its modal analysis; PreSolve must be the
      /// SolveDynamic of that modal analysis, because Modes casts it.
      /// </summary>
      internal SolveResponseSpect(FEModel f, SolveX PreSolve, AnalysisChain.StructureState laststate, AnalDeprem ADep) : base(f, PreSolve, laststate) => this.ADep = ADep;
    }

    public partial class SolveDynamic
    {
      /// <summary>
      /// Adin provides the mode count limit and receives the periods, masses and participation
      /// totals after SolveModes.
      /// </summary>
      internal SolveDynamic(FEModel f, SolveX PreSolve, AnalysisChain.StructureState laststate, AnalDinamik Adin) : base(f, PreSolve, laststate) => this.Adin = Adin;

      public partial class Mode
      {
        internal Mode(LoadCase LCase, SolveX StepOf) : base(LCase, StepOf)
        {
        }
      }

      public partial class PerformMode
      {
        internal PerformMode(LoadCase LCase, SolveX StepOf) : base(LCase, StepOf)
        {
        }
      }
    }
  }
}
