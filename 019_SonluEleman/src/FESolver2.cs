using System;

using System.Collections.Generic;

using System.IO;

using System.Linq;
using Genel;

namespace SonluEleman
{
  public partial class FESolver2
  {
    [Flags]
    public enum SolveOpt
    {
      None = 0,
      DoNotDispose = 1,
      DoNotSolve = 2,
      DoNotSaveS2k = 4,
    }
    FEModel f;
    public bool SolvedByOpensees = false;
    public string File
    {
      get
      {
        return null;
      }
    }
    internal System.IO.Stream Stream;
    internal AnalizFonkPub.UpperSparseMatrix GlobalStiffLinearPart;
    public class IFilePosition
    {
      internal long FilePosition;
      internal virtual void Explode(FESolver2 FeSolver)
      {
      }
      public virtual void LoadFromStream(FESolver2 FeSolver, out long LastFilePos)
      {
        LastFilePos = default;
      }
      public virtual void UnloadResults() { }
      protected bool StreamMissing(FESolver2 FeSolver)
      {
        return true;
      }
    }
    public class LCaseRes : IFilePosition, INamed
    {
      public virtual double[] DispMatState { get { return null; } }
      public SolveX StepOf;
      public double[] DispMat;

      public LoadCase LCase;
      object cb;
      public object Tag
      {
        get
        {
          return null;
        }
        set
        {
        }
      }
      internal LCaseRes(LoadCase LCase, SolveX StepOf)
      {
        this.LCase = LCase;
        this.StepOf = StepOf;
      }

      internal override void Explode(FESolver2 FeSolver)
      {
      }

      public override void LoadFromStream(FESolver2 FeSolver, out long LastFilePos)
      {
        if (StreamMissing(FeSolver))
        {
          LastFilePos = default; return;
        }

        BinaryReader br = new BinaryReader(FeSolver.Stream);

        int nDisp = br.ReadInt32();
        DispMat = br.ReadDoubles(nDisp);
        if (DispMat.Count(d => !d.FastDegerMi()) != DispMat.Length)
          throw new HataMsg(R.Res_InstableAnalysis);
        LastFilePos = FeSolver.Stream.Position;
        if (new string(br.ReadChars(3)) != "-1.")
          throw new Exception(S.BeklenenStreamBitmedi + 1);
      }
      public override void UnloadResults()
      {
      }
      public double[] JntDisp(Joint jnt)
      {
        return null;
      }
      public double[] JntReact(Joint jnt)
      {
        return null;
      }

      public override string ToString()
      {
        return null;
      }
      public string Name { get { return null; } set { } }
    }
    public class AnalysisChain
    {
      List<INamed> FinishedCase;
      public List<Command> Chain()
      {
        return null;
      }
      List<Command> FinishedChain;
      bool LoadPreResultDisabled;
      internal AnalysisChain(FEModel f, bool LoadPreResultDisabled)
      {
        this.LoadPreResultDisabled = LoadPreResultDisabled;

        FinishedCase = new List<INamed>();
        FinishedChain = new List<Command>();
      }
      private void AddCommand(List<Command> chain, Command command)
      {
      }
      public override string ToString()
      {
        return null;
      }
      public class Command : INamed
      {
        public SolveX Solved;
        public Type AnalType;
        public Command PreSolve;
        internal Command PreSolve2;
        internal INamed PreSolveCase;
        #region New Constructors
        internal Command(Type AnalType, AnalCase AnalDefined, params LoadCase[] LCases)
        {
          this.AnalType = AnalType;
          this.AnalDefined = AnalDefined;
          this.LCases = LCases;
          if (LCases.Any(x => x is not LoadCase))
            throw new Hatasız();
        }
        internal Command(params LoadCase[] LCases)
        {
          this.LCases = LCases;
          if (LCases.Any(x => x is not LoadCase))
            throw new Hatasız();
        }
        internal Command(AnalDinamik adin)
        : this(typeof(SolveDynamic), adin,
            new LoadCase[] { adin.FirstLCase })
        {
        }
        internal Command(AnalDeprem adep)
        : this(typeof(SolveResponseSpect), adep,
            new LoadCase[] { adep.FirstLCase })
        {
        }
        internal Command(AnalPush apush)
          : this(typeof(SolvePush), apush,
            new LoadCase[] { apush.FirstLCase })
        {
        }
        internal Command(AnalTimeHistNonlin athst, Command SlvDyn)
          : this(typeof(SolveTH), athst,
            new LoadCase[] { athst.FirstLCase })
        {
          this.PreSolve = SlvDyn;
        }
        #endregion
        public LoadCase[] LCases;
        public AnalCase AnalDefined;
        public override string ToString()
        {
          return null;
        }

        public string Name { get { return null; } set { } }
      }

      public class StructureState
      {
        internal Dictionary<FrameNonlin, FrameNonlin.RigidityCond> LastStiff;
        internal StructureState(FEModel f)
        {
          LastStiff = new Dictionary<FrameNonlin, FrameNonlin.RigidityCond>();
          foreach (var fx in f.Frames.OfType<FrameNonlin>())
            if (!fx.LineStiffnessUsed)
              LastStiff[fx] = fx.HasStiffness();
        }

        internal void RetreatPlasticState()
        {
        }

        internal void SetSymbolicStates()
        {
        }
      }
    }

    internal FESolver2(FEModel f, bool AutoFile = false, FESolver2.SolveOpt opt = FESolver2.SolveOpt.None)
    {
      this.f = f;
    }

    internal FESolver2(FEModel f, System.IO.Stream stream, FESolver2.SolveOpt opt = FESolver2.SolveOpt.None)
    {
      this.f = f;
    }

    public static string ResultFileName(FEModel f)
    {
      return null;
    }
    private void SolveModel(FEModel model, System.IO.Stream stream, FESolver2.SolveOpt opt = FESolver2.SolveOpt.None)
    {
    }
    private FESolver2.AnalysisChain BuildChain()
    {
      return null;
    }
    public List<AnalysisChain.Command>[] ContinuedCommands()
    {
      return null;
    }
    public void GenerateStream()
    {
    }

    private void UnloadAll()
    {
    }
    public void Dispose()
    {
    }
    internal AnalizFonkPub.UpperSparseMatrix LinearStiffness(double factor = 0d)
    {
      return null;
    }
    internal static string Localize(string tr, string en)
    {
      return null;
    }
    internal static string Localize(string tr, string en, object arg0)
    {
      return null;
    }
    internal static string Localize(string tr, string en, object arg0, object arg1)
    {
      return null;
    }
    internal static string Localize(string tr, string en, object arg0, object arg1, object arg2)
    {
      return null;
    }

    public abstract partial class SolveStepped : SolveX
    {
      public List<StepResult> Steps;
      internal static string Res_Cancel;
      public string Result;
      public bool Basarili;
      public const bool AdimYuklemesiBastan = false;
      public static double ResultInstableDisp;
      public virtual AnalStepped AnalStep { get { return null; } }
      public virtual Genel.Vec3 ControlDir { get { return default; } }
      public virtual Joint ControlJoint { get { return null; } }
      protected virtual bool OneDirection { get { return true; } }
      public override List<LCaseRes> Results { get { return null; } }
      protected StepResult PreStep { get { return null; } }
      internal bool Iterate(ref AnalizFonkPub.UpperSparseMatrix.IntelMathLibrary mathLib, out Genel.MatrixOper.Vector residual, out double error, out int iterations, ref AnalizFonkPub.UpperSparseMatrix stiffness, SolveTH.THMatrixBase thMatrix, Genel.MatrixOper.Vector loads, Genel.MatrixOper.Vector disp, int stepNo, double lambda, LCaseRes stepRes)
      {
        residual = null;
        error = 0;
        iterations = 0;
        return true;
      }
      private void ResistingForces(Dictionary<FrameNonlin, FrameNonlin.RigidityCond> lastStiff, double lambda, double[] disp, double[] prevDisp, bool firstStep, out Genel.MatrixOper.Vector forces)
      {
        forces = null;
      }
      private bool Converged(double error, int iteration, FEModel.FEOptions options, List<double> errors)
      {
        return true;
      }
      internal string StepReport(StepResult step, Genel.MatrixOper.Vector residual, double error, int iterations, int stepNo, double lambda, Genel.Vec3 dir, bool converged)
      {
        return null;
      }
      protected double[] KuvvetMatr(bool Fazla = false)
      {
        return null;
      }
      static SolveStepped()
      {
        Res_Cancel = FESolver2.Localize("Analiz iptal edildi$", "Analysis cancelled$", "(594305847)");
        ResultInstableDisp = 1000d;
      }
      public partial class StepResult : LCaseRes
      {
        public double[] DispMatTotal;
        public string Notes;
        public double StepTime;
        public double Error;
        public double YapiRijOrani;
        public int IterateCnt;
        public int UserStepNo;
        public int StepNo;
        public override double[] DispMatState { get { return null; } }
        internal override void Explode(FESolver2 FeSolver)
        {
        }
        public override void LoadFromStream(FESolver2 FeSolver, out long LastFilePos)
        {
          LastFilePos = default;
        }
        public override void UnloadResults()
        {
        }
        public override string ToString()
        {
          return null;
        }
      }
    }
    public partial class SolvePush : SolveStepped
    {
      public AnalPush APush;
      public override AnalStepped AnalStep { get { return null; } }
      public override string Name { get { return null; } }
      public override AnalCase Analysed { get { return null; } }
      public override Genel.Vec3 ControlDir { get { return default; } }
      public override Joint ControlJoint { get { return null; } }
      protected override bool OneDirection { get { return true; } }
      internal void Solve(FESolver2 solver)
      {
      }
      public override string ToString()
      {
        return null;
      }
    }
    public partial class SolveTH : SolveStepped
    {
      public AnalTimeHistNonlin ATHist;
      public double[][] TopIvm;
      AnalTimeHistBase.RunFreedom mainacc;
      internal static int DebugAdim;
      public override AnalStepped AnalStep { get { return null; } }
      public override Genel.Vec3 ControlDir { get { return default; } }
      public override Joint ControlJoint { get { return null; } }
      protected override bool OneDirection { get { return true; } }
      public override string Name { get { return null; } }
      public override AnalCase Analysed { get { return null; } }
      private void Solve(FESolver2 solver)
      {
      }
      private bool SolveSteps(FESolver2 solver)
      {
        return true;
      }
      private AnalizFonkPub.UpperSparseMatrix DampingMatrix()
      {
        return null;
      }
      internal void Reset()
      {
      }
      public override string ToString()
      {
        return null;
      }
      public static void OrnekTekSerb()
      {
      }
      internal abstract class THMatrixBase
      {
        internal AnalizFonkPub.UpperSparseMatrix KSapka_kCurr;
        internal AnalizFonkPub.UpperSparseMatrix mMat;
        internal AnalizFonkPub.UpperSparseMatrix cCurr;
        protected AnalizFonkPub.UpperSparseMatrix kInt;
        protected AnalizFonkPub.UpperSparseMatrix sonumMPart;
        protected AnalizFonkPub.UpperSparseMatrix cInt;
        internal double dt;
        protected bool StoreLast_delqi;
        internal double kCarp;
        internal virtual bool displ { get { return true; } }
        internal THMatrixBase(AnalizFonkPub.UpperSparseMatrix stiffness, AnalizFonkPub.UpperSparseMatrix mass, AnalTimeHistNonlin athist, double timeStep)
        {
        }
        internal void SetStiffness(AnalTimeHistBase.NonlinRijitlikSonum rigidity, AnalizFonkPub.UpperSparseMatrix stiffness)
        {
        }
        internal virtual void Update(AnalizFonkPub.UpperSparseMatrix stiffness, AnalTimeHistBase.NonlinRijitlikSonum rigidity, Genel.MatrixOper.Vector loads)
        {
        }
        internal virtual Genel.MatrixOper.Vector[] Next(Genel.MatrixOper.Vector delta)
        {
          return null;
        }
        internal void Store(Genel.MatrixOper.Vector disp, Genel.MatrixOper.Vector vel)
        {
        }
        internal virtual AnalizFonkPub.UpperSparseMatrix EffectiveStiffness(AnalizFonkPub.UpperSparseMatrix stiffness)
        {
          return null;
        }
      }
      internal abstract partial class THNewmBase : THMatrixBase
      {
        protected double Ɣ;
        protected double β;
      }
      internal partial class NewmChop : THNewmBase
      {
        internal override bool displ { get { return true; } }
        internal override void Update(AnalizFonkPub.UpperSparseMatrix stiffness, AnalTimeHistBase.NonlinRijitlikSonum rigidity, Genel.MatrixOper.Vector loads)
        {
        }
        internal override Genel.MatrixOper.Vector[] Next(Genel.MatrixOper.Vector delta)
        {
          return null;
        }
      }
      internal partial class THNewmOsees : THNewmBase
      {
        double a1;
        double a2;
        double a3;
        double a4;
        double a5;
        double a6;
        double a7;
        double a8;
        double c1;
        double c2;
        double c3;
        internal override bool displ { get { return true; } }
      }
      internal partial class THWilsθChop : THMatrixBase
      {
        double θ;
        internal override bool displ { get { return true; } }
        internal override void Update(AnalizFonkPub.UpperSparseMatrix stiffness, AnalTimeHistBase.NonlinRijitlikSonum rigidity, Genel.MatrixOper.Vector loads)
        {
        }
        internal override Genel.MatrixOper.Vector[] Next(Genel.MatrixOper.Vector delta)
        {
          return null;
        }
      }
      internal partial class HHTCuong : THNewmBase
      {
        double α;
        internal override bool displ { get { return true; } }
        private void SetAlpha(double alpha)
        {
        }
        internal override void Update(AnalizFonkPub.UpperSparseMatrix stiffness, AnalTimeHistBase.NonlinRijitlikSonum rigidity, Genel.MatrixOper.Vector loads)
        {
        }
        internal override Genel.MatrixOper.Vector[] Next(Genel.MatrixOper.Vector delta)
        {
          return null;
        }
        internal override AnalizFonkPub.UpperSparseMatrix EffectiveStiffness(AnalizFonkPub.UpperSparseMatrix stiffness)
        {
          return null;
        }
      }
      internal partial class THAvarAccChop : THMatrixBase
      {
        internal override bool displ { get { return true; } }
        internal override void Update(AnalizFonkPub.UpperSparseMatrix stiffness, AnalTimeHistBase.NonlinRijitlikSonum rigidity, Genel.MatrixOper.Vector loads)
        {
        }
        internal override Genel.MatrixOper.Vector[] Next(Genel.MatrixOper.Vector delta)
        {
          return null;
        }
      }
    }
    public abstract class SolveX : IFilePosition, INamed
    {
      protected static double[,] BirimMat6;
      public FEModel Model;
      public SolveX PreSolve;
      internal AnalysisChain.StructureState LastState;
      internal string Id;
      public FEModel.FEOptions.FrameResultSaver.SolveRecorder FibSaver;
      public virtual List<LCaseRes> Results { get { return null; } }
      public virtual AnalCase Analysed { get { return null; } }
      public virtual string Name { get { return null; } set { } }
      protected SolveX(FEModel f, SolveX PreSolve, AnalysisChain.StructureState laststate)
      {
      }
      protected Genel.Arayuz.MultiIPlan PlanOlus(int FrmSa)
      {
        return null;
      }
      protected void RecalcMemberStiff(IList<LCaseRes> CalcLoadMatrix)
      {
      }
      protected void ApplyStiff(IList<LCaseRes> CalcLoadMatrix, out AnalizFonkPub.UpperSparseMatrix RijSon, out List<Genel.MatrixOper.Vector> DisYukler)
      {
        RijSon = null;
        DisYukler = null;
      }
      internal void ResetState()
      {
      }
      protected static void UstElmMat2SisMat(AnalizFonkPub.UpperSparseMatrix rij, Joint[] Jnts, double[,] DonMat, params double[][,] KUst)
      {
      }
      internal AnalizFonkPub.UpperSparseMatrix BuildStiffness(FESolver2 solver, Dictionary<FrameNonlin, FrameNonlin.RigidityCond> lastStiff)
      {
        return null;
      }
      internal List<double[]> BuildLoads(FESolver2 solver, Dictionary<FrameNonlin, FrameNonlin.RigidityCond> lastStiff, IList<LCaseRes> loadMatrix)
      {
        return null;
      }
      private void AddJointPair(Joint first, Joint second, double[] firstValues, double[] secondValues, double[] target)
      {
      }
      internal LCaseRes FindResult(LoadCase lcase)
      {
        return null;
      }
      static SolveX()
      {
        BirimMat6 = Genel.MatrixOper.BirimMat(6);
      }
    }
    public partial class SolveLinear : SolveX
    {
      internal List<LCaseRes> LCaseSolve;
      LoadCase[] LoadCases;
      internal AnalizFonkPub.UpperSparseMatrix KiLinear;
      public override List<LCaseRes> Results { get { return null; } }
      public override AnalCase Analysed { get { return null; } }
      public override string Name { get { return null; } }
      private void Solve(FESolver2 solver)
      {
      }
      public override string ToString()
      {
        return null;
      }
      private void SolveCases(FESolver2 solver)
      {
      }
    }
    public partial class SolveResponseSpect : SolveX
    {
      internal AnalDeprem ADep;
      LCaseRes topl;
      double[] UcKuvAll;
      double[] FrcAll;
      public override List<LCaseRes> Results { get { return null; } }
      public override string Name { get { return null; } }
      public override AnalCase Analysed { get { return null; } }
      private void Solve(FESolver2 solver)
      {
      }
      internal double[] CombinedResponse(FESolver2 solver)
      {
        return null;
      }
      internal double[] FrameResponse(IFrame frame)
      {
        return null;
      }
      internal override void Explode(FESolver2 solver)
      {
      }
      public override void UnloadResults()
      {
      }
      public override void LoadFromStream(FESolver2 FeSolver, out long LastFilePos)
      {
        LastFilePos = default;
      }
    }
    public partial class SolveDynamic : SolveX
    {
      public List<Mode> Found;
      public long SolveTime;
      internal AnalDinamik Adin;
      internal double[] YapiKutle;
      internal AnalizFonkPub.UpperSparseMatrix SisRijMat;
      public override string Name { get { return null; } set { } }
      public override List<LCaseRes> Results { get { return null; } }
      public override AnalCase Analysed { get { return null; } }
      private void Solve(FESolver2 solver)
      {
      }
      internal static void SolveModes(AnalizFonkPub.UpperSparseMatrix stiffness, double[] mass, FEModel model, SolveDynamic dynamic)
      {
      }
      public double[] ModeMassTotal()
      {
        return null;
      }
      private static void Orthogonalize(Genel.MatrixOper.Vector mode, double[] mass, List<Genel.MatrixOper.Vector> found)
      {
      }
      internal static List<Mode> FindModes(AnalizFonkPub.UpperSparseMatrix stiffness, double[] mass, FEModel model, SolveX solve, int maxModes = int.MaxValue, int maxIterations = int.MaxValue)
      {
        return null;
      }
      public override string ToString()
      {
        return null;
      }
      public partial class Mode : LCaseRes
      {
        public double Period;
        public double Frequency;
        public double Eigen;
        public double[] Fn;
        public double[] rn;
        internal void SetEigen(double eigen)
        {
        }
        public override string ToString()
        {
          return null;
        }
        internal void CalcParticipation(double[] mass, double[] influence, FEModel model)
        {
        }
        internal Genel.MatrixOper.Vector ToVector()
        {
          return null;
        }
      }
      public partial class PerformMode : Mode
      {
        public double[] FTaban;
        public double[] ModSpektYerd;
        public double[] SdeI;
        public double[] SdiI;
        public double[] uEP;
        public int[] KontrolSerb;
        public double PhiX { get { return 0; } }
        public double PhiY { get { return 0; } }
        public double Phi(int YonNo)
        {
          return 0;
        }
        public void SerbHazirla(params int[] KontrolSerb)
        {
        }
      }
    }
  }
}
