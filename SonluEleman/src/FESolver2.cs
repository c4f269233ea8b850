/*
 * Runs a finite element model through an ordered chain of analyses. Freedoms are numbered per
 * joint first. An AnalysisChain then lists one command per group of unassigned load cases or per
 * analysis, with any modal analysis or earlier push it depends on placed before it. SolveModel
 * solves the commands in that order with a SolveX subclass and keeps each in Command.Solved. The
 * linear, modal and time-history solvers share the linear stiffness cached in
 * GlobalStiffLinearPart, which SolveX assembles from frame, shell and spring matrices. Results are
 * displacement vectors indexed by SerbNo, from which joint displacements, reactions and member end
 * forces are recovered on demand. They can also be written to a stream in the format
 * LoadFromStream reads.
 */
using System;

using System.Collections.Generic;

using System.IO;

using System.Linq;
using Genel;

namespace SonluEleman
{
  public partial class FESolver2
  {
    /// <summary>
    /// Flags can be combined; SolveModel checks DoNotSolve, which stops after freedoms are numbered
    /// and the chain is built.
    /// </summary>
    [Flags]
    public enum SolveOpt
    {
      None = 0,
      DoNotDispose = 1,
      DoNotSolve = 2,
      DoNotSaveS2k = 4,
    }
    /// <summary>
    /// The model given to the constructor; BuildChain and LinearStiffness build from it.
    /// </summary>
    FEModel f;
    public bool SolvedByOpensees = false;
    public string File
    {
      get
      {
        return null;
      }
    }
    /// <summary>
    /// Set by SolveModel; the first constructor passes null, so GenerateStream is not called and
    /// Stream stays null.
    /// </summary>
    internal System.IO.Stream Stream;
    /// <summary>
    /// Linear stiffness of the whole model, built by the first solver that needs it through ??= and
    /// reused afterwards; SolvePush does not use it and assembles a new stiffness every step.
    /// </summary>
    internal AnalizFonkPub.UpperSparseMatrix GlobalStiffLinearPart;
    public class IFilePosition
    {
      /// <summary>
      /// Stream position where this result's record starts, set by GenerateStream.
      /// </summary>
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
      /// <summary>
      /// Vector used by JntDisp and so by reactions and end forces; StepResult overrides it to
      /// prefer the accumulated total.
      /// </summary>
      public virtual double[] DispMatState { get { return DispMat; } }
      public SolveX StepOf;
      public double[] DispMat;

      public LoadCase LCase;
      object cb;
      public object Tag
      {
        get
        {
          return cb;
        }
        set
        {
          cb = value;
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

        // The record read here is an Int32 count, that many doubles, then the three characters
        // "-1.", the layout GenerateStream writes.
        BinaryReader br = new BinaryReader(FeSolver.Stream);

        int nDisp = br.ReadInt32();
        DispMat = br.ReadDoubles(nDisp);
        // The count of values for which FastDegerMi is false must equal the length, so a single
        // value passing FastDegerMi rejects the whole result as unstable.
        if (DispMat.Count(d => !d.FastDegerMi()) != DispMat.Length)
          throw new HataMsg(R.Res_InstableAnalysis);
        // LastFilePos is the position right after the doubles, taken before the end marker is
        // read.
        LastFilePos = FeSolver.Stream.Position;
        // A different marker means the reader is not at the end of a record, so loading stops with
        // an exception.
        if (new string(br.ReadChars(3)) != "-1.")
          throw new Exception(S.BeklenenStreamBitmedi + 1);
      }
      public override void UnloadResults()
      {
      }
      /// <summary>Düğümün global eksenlerdeki 6 yer değiştirmesi (UX..RZ); tutulu serbestlikler sıfırdır.</summary>
      public double[] JntDisp(Joint jnt)
      {
        // Freedoms with SerbNo -1 (restrained, or the joint outside the analysis) stay zero, and a
        // null DispMatState gives six zeros.
        var d = new double[6];
        var disp = DispMatState;
        if (jnt.SerbNo != null && disp != null)
          for (int i = 0; i < 6; i++)
            if (jnt.SerbNo[i] >= 0)
              d[i] = disp[jnt.SerbNo[i]];
        return d;
      }
      /// <summary>
      /// Düğümün tutulu serbestliklerindeki mesnet tepkileri: bağlı çubukların uç kuvvetleri ve
      /// kabukların düğüm kuvvetleri toplamından düğüm yükleri çıkarılır; serbest doğrultularda sıfırdır.
      /// </summary>
      public double[] JntReact(Joint jnt)
      {
        // Starts from zero and adds, in global axes, the forces that every element meeting the
        // joint exerts on it.
        var r = new double[6];
        foreach (var frm in StepOf.Model.Frames.OfType<Frame>())
        {
          // uc is 0 when the joint is the frame's first end and 1 when it is the second; other
          // frames are skipped.
          int uc = frm.J1 == jnt ? 0 : frm.J2 == jnt ? 1 : -1;
          if (uc < 0)
            continue;
          // EndForces gives local forces with member loads removed; Transpose12 turns them to
          // global axes, and entries 6·uc to 6·uc+5 belong to this joint.
          var fg = SolveX.Transpose12(frm.DonMat, StepOf.EndForces(frm, this));
          for (int i = 0; i < 6; i++)
            r[i] += fg[6 * uc + i];
        }
        // Kabuklar global eksenlerde Tᵀ·K·T·u, sistem matrisine eklendikleri gibi.
        foreach (var shl in StepOf.Model.Shells.Values.Where(x => (x is Shell3 || x is Shell4) && x.Kijkl != null))
        {
          var jnts = shl.AllJoints();
          // n has six rows per shell joint, so for a four-joint shell with this joint third in
          // AllJoints, uc is 2 and its rows are 12 to 17.
          int uc = Array.IndexOf(jnts, jnt), n = 6 * jnts.Length;
          if (uc < 0)
            continue;
          var t = SolveX.Donusum(shl.DonMat, jnts.Length);
          // ug is the global displacements of all shell joints, concatenated in AllJoints order;
          // ul is the same vector turned to local axes by T.
          var ug = jnts.SelectMany(JntDisp).ToArray();
          var ul = Enumerable.Range(0, n).Select(a => Enumerable.Range(0, n).Sum(c => t[a, c] * ug[c])).ToArray();
          for (int i = 0; i < 6; i++)
            for (int a = 0; a < n; a++)
              for (int b = 0; b < n; b++)
                r[i] += t[a, 6 * uc + i] * shl.Kijkl[a, b] * ul[b];
        }
        // Joint loads of this result's load case are subtracted, with Rest2No mapping the load
        // direction to an index from 0 to 5.
        foreach (var ld in jnt.Loads)
          if (ld.LCase == LCase)
            r[Joint.Rest2No(ld.Dir)] -= ld.Value;
        // When SerbNo is null every entry is zeroed, so a joint outside the analysis reports no
        // reaction.
        for (int i = 0; i < 6; i++)
          if (jnt.SerbNo == null || jnt.SerbNo[i] >= 0)
            r[i] = 0;
        return r;
      }

      public override string ToString()
      {
        return Name;
      }
      /// <summary>
      /// The setter ignores its value; the name always follows LCase, and is null when there is no
      /// load case.
      /// </summary>
      public string Name { get { return LCase?.Name; } set { } }
    }
    public class AnalysisChain
    {
      /// <summary>
      /// Keys already added to the chain: the analysis for commands that have one, the command
      /// object itself otherwise.
      /// </summary>
      List<INamed> FinishedCase;
      public List<Command> Chain()
      {
        return FinishedChain;
      }
      List<Command> FinishedChain;
      bool LoadPreResultDisabled;
      /// <summary>
      /// Commands are added in this order: free load cases first, then analyses in AnalCases order,
      /// with each prerequisite inserted just before the command that needs it.
      /// </summary>
      internal AnalysisChain(FEModel f, bool LoadPreResultDisabled)
      {
        this.LoadPreResultDisabled = LoadPreResultDisabled;

        FinishedCase = new List<INamed>();
        FinishedChain = new List<Command>();
        // Doğrusal analizi olmayan yük durumları kendi başlarına çözülür.
        var linear = f.AnalCases.OfType<AnalLinear>().ToList();
        // Load cases that no AnalLinear lists in its LCases dictionary. For example, with load
        // cases G, Q and E and one linear analysis over G and Q, E alone goes into a single
        // command.
        var free = f.LoadCases.Where(lc => !linear.Any(a => a.LCases.ContainsKey(lc))).ToArray();
        if (free.Length > 0)
          AddCommand(FinishedChain, new Command(free));
        foreach (var acase in f.AnalCases)
          switch (acase)
          {
            case AnalLinear alin:
              // All load cases of the linear analysis are solved in one command, whose result also
              // includes their factored sum.
              AddCommand(FinishedChain, new Command(typeof(SolveLinear), alin, alin.LCases.Keys.ToArray()));
              break;
            case AnalDinamik adin:
              AddCommand(FinishedChain, new Command(adin));
              break;
            case AnalTimeHistNonlin athist:
              // Time-history commands get no PreSolve here.
              AddCommand(FinishedChain, new Command(athist, null));
              break;
            case AnalPush apush:
              PushEkle(apush);
              break;
            case AnalPerformNonlin aperf:
              // A performance analysis adds its push; a push listed both directly and through a
              // performance analysis is kept once by AddCommand.
              PushEkle(aperf.APush);
              break;
            case AnalDeprem adep:
              // Spektrum analizi modal analizinin modlarına dayanır: o önce çözülür, yoksa kendi modal analizi eklenir.
              adep.DinAnal ??= new AnalDinamik(adep.Name + " Modal", f);
              // A modal command already in the chain is reused as PreSolve rather than added
              // again.
              var modal = FinishedChain.Find(c => c.AnalDefined == adep.DinAnal);
              if (modal == null)
                AddCommand(FinishedChain, modal = new Command(adep.DinAnal));
              AddCommand(FinishedChain, new Command(adep) { PreSolve = modal });
              break;
          }
      }
      /// <summary>
      /// İtme komutu: devam ettiği itme önce eklenir; artım yükü bir deprem analizinin modundan
      /// alınıyorsa önce o modal analiz (PreSolve).
      /// </summary>
      private void PushEkle(AnalPush apush)
      {
        // A push it continues from is added first, recursively, so a chain A, then B from A, then
        // C from B is listed as A, B, C.
        if (apush.ContinueFrom is AnalPush once)
          PushEkle(once);
        // A modal prerequisite is needed only when the push increment comes from an earthquake
        // analysis.
        var pushModal = apush.ADepIncrmnt == null ? null : FinishedChain.Find(c => c.AnalDefined == apush.ADepIncrmnt.DinAnal);
        if (apush.ADepIncrmnt != null && pushModal == null)
          AddCommand(FinishedChain, pushModal = new Command(apush.ADepIncrmnt.DinAnal));
        AddCommand(FinishedChain, new Command(apush) { PreSolve = pushModal });
      }
      private void AddCommand(List<Command> chain, Command command)
      {
        // Duplicates are detected by the analysis; commands for free load cases are new objects,
        // so they are never skipped.
        if (FinishedCase.Contains(command.AnalDefined as INamed ?? command))
          return;
        FinishedCase.Add(command.AnalDefined as INamed ?? command);
        chain.Add(command);
      }
      public override string ToString()
      {
        return string.Join(" > ", FinishedChain);
      }
      public class Command : INamed
      {
        public SolveX Solved;
        public Type AnalType;
        public Command PreSolve;
        internal Command PreSolve2;
        internal INamed PreSolveCase;
        #region New Constructors
        /// <summary>
        /// Since the array is typed LoadCase[], the test is true only for null entries, so any null
        /// load case throws Hatasız.
        /// </summary>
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
        /// <summary>
        /// Single-analysis commands hold just the analysis's first load case, under which the
        /// solver's main result is filed.
        /// </summary>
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
          // SlvDyn becomes PreSolve; the chain passes null here.
          this.PreSolve = SlvDyn;
        }
        #endregion
        public LoadCase[] LCases;
        public AnalCase AnalDefined;
        public override string ToString()
        {
          return Name;
        }

        /// <summary>
        /// Either the analysis name or the load case names joined by commas, for example "G, Q".
        /// </summary>
        public string Name { get { return AnalDefined?.Name ?? string.Join(", ", LCases.Select(x => x.Name)); } set { } }
      }

      public class StructureState
      {
        /// <summary>
        /// Stiffness condition of each nonlinear frame that does not use line stiffness, taken when
        /// the state is built; SolveModel builds a fresh state for every command.
        /// </summary>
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

    /// <summary>
    /// Solves the whole model inside the constructor and writes no stream.
    /// </summary>
    internal FESolver2(FEModel f, bool AutoFile = false, FESolver2.SolveOpt opt = FESolver2.SolveOpt.None)
    {
      this.f = f;
      SolveModel(f, null, opt);
    }

    internal FESolver2(FEModel f, System.IO.Stream stream, FESolver2.SolveOpt opt = FESolver2.SolveOpt.None)
    {
      this.f = f;
      SolveModel(f, stream, opt);
    }

    public static string ResultFileName(FEModel f)
    {
      // The model's file name with the extension replaced by .fers, for example "model.abc"
      // becomes "model.fers"; without a file name, a name in the temp folder made from the model's
      // ToString.
      return Path.ChangeExtension(f.FileName ?? Path.Combine(Path.GetTempPath(), f.ToString()), ".fers");
    }
    /// <summary>Çözüm zinciri: her analiz bir komut, çözümü Command.Solved'da.</summary>
    AnalysisChain chain;
    /// <summary>
    /// Order matters: CurModel is set first, and freedoms are numbered before the chain and any
    /// solve, because stiffness, loads and masses are all indexed by SerbNo.
    /// </summary>
    private void SolveModel(FEModel model, System.IO.Stream stream, FESolver2.SolveOpt opt = FESolver2.SolveOpt.None)
    {
      Stream = stream;
      FEModel.CurModel = model;
      NumberFreedoms(model);
      chain = BuildChain();
      if (opt.HasFlag(SolveOpt.DoNotSolve))
        return;
      foreach (var cmd in chain.Chain())
      {
        // pre is the SolveX of the prerequisite command, or null when there is none; the chain
        // places prerequisites earlier, so they are already solved.
        var pre = cmd.PreSolve?.Solved;
        var state = new AnalysisChain.StructureState(model);
        switch (cmd.AnalDefined)
        {
          case AnalDinamik adin:
            var dyn = new SolveDynamic(model, pre, state, adin);
            cmd.Solved = dyn;
            dyn.Solve(this);
            break;
          case AnalTimeHistNonlin athist:
            var th = new SolveTH(model, pre, state, athist);
            cmd.Solved = th;
            th.Solve(this);
            break;
          case AnalPush apush:
            var push = new SolvePush(model, pre, state, apush);
            cmd.Solved = push;
            push.Solve(this);
            break;
          case AnalDeprem adep:
            var rs = new SolveResponseSpect(model, pre, state, adep);
            cmd.Solved = rs;
            rs.Solve(this);
            break;
          default:
            // Falls through here for free load case commands and linear analyses; ALin is null for
            // the former because of the as cast.
            var lin = new SolveLinear(model, pre, state) { LoadCases = cmd.LCases, ALin = cmd.AnalDefined as AnalLinear };
            cmd.Solved = lin;
            lin.Solve(this);
            break;
        }
      }
      // The stream is written only after every command is solved.
      if (stream != null)
        GenerateStream();
    }
    /// <summary>
    /// Serbestlik numaraları: çubuğa bağlı her düğümün tutulmayan doğrultuları sırayla
    /// SerbNo'yu, tutulanlar RestSerbNo'yu alır; bağlı olmayan düğümler analize girmez.
    /// </summary>
    private static void NumberFreedoms(FEModel model)
    {
      // Joints of frames, shells and two-joint springs; a joint that has only springs to ground is
      // not in this set and gets no freedoms.
      var bagli = new HashSet<Joint>(model.Objects.SelectMany(x => x.AllJoints()).Concat(model.Springs2Jnt.SelectMany(x => x.AllJoints())));
      int serb = 0, rest = 0;
      foreach (var j in model.Joints)
      {
        // Both arrays are reset to -1 first, so joints outside the analysis keep -1, which every
        // consumer tests with >= 0.
        j.SerbNo = Enumerable.Repeat(-1, 6).ToArray();
        j.RestSerbNo = Enumerable.Repeat(-1, 6).ToArray();
        if (!bagli.Contains(j))
          continue;
        // Bit i of Rest marks direction i as restrained. For example, if the first connected joint
        // has bits 0 to 2 set (7), RestSerbNo becomes 0, 1, 2 and SerbNo becomes -1, -1, -1, 0, 1,
        // 2.
        for (int i = 0; i < 6; i++)
          if (((int)j.Rest & (1 << i)) != 0)
            j.RestSerbNo[i] = rest++;
          else
            j.SerbNo[i] = serb++;
      }
      int frmNo = 0;
      foreach (var frm in model.Frames)
        frm.PreAnal(frmNo, frmNo++);
      // The free freedom count is passed three times and the restrained count is stored
      // separately.
      model.Results.SetFreedomCounts(serb, serb, serb, 0, 0, model);
      model.Results.RestSerbSa = rest;
    }
    private FESolver2.AnalysisChain BuildChain()
    {
      return new AnalysisChain(f, false);
    }
    /// <summary>Her biri bir öncekinin sonucundan devam eden komut dizileri.</summary>
    public List<AnalysisChain.Command>[] ContinuedCommands()
    {
      // A command joins the list that already holds its PreSolve, otherwise it starts a new list.
      // A null PreSolve is never found, so such commands each start their own list; for example, a
      // modal M, a spectrum on M and a push on M give one list [M, spectrum, push].
      var lists = new List<List<AnalysisChain.Command>>();
      foreach (var cmd in chain.Chain())
      {
        var list = lists.Find(l => l.Contains(cmd.PreSolve));
        if (list == null)
          lists.Add(list = new List<AnalysisChain.Command>());
        list.Add(cmd);
      }
      return lists.ToArray();
    }
    /// <summary>Yük durumunun (ya da analizin ilk yük durumunun) çözüm sonucu; yoksa null.</summary>
    public LCaseRes FindResult(LoadCase lcase)
    {
      // Searches commands in chain order and returns the first result whose LCase is the same
      // object.
      return chain.Chain().Select(c => c.Solved?.FindResult(lcase)).FirstOrDefault(r => r != null);
    }
    /// <summary>Analizin çözümü; çözülmemişse null.</summary>
    public SolveX FindSolve(AnalCase acase)
    {
      // The analysis is matched by reference.
      return chain.Chain().Find(c => c.AnalDefined == acase)?.Solved;
    }
    /// <summary>Her sonucun yer değiştirmelerini akışa yazar (LoadFromStream'in okuduğu biçim).</summary>
    public void GenerateStream()
    {
      // The writer is flushed but not disposed, because disposing it would close Stream.
      var bw = new BinaryWriter(Stream);
      // Commands without a solve are skipped; each record is its Int32 length, the doubles, then
      // the characters "-1.".
      foreach (var res in chain.Chain().Where(c => c.Solved != null).SelectMany(c => c.Solved.Results))
      {
        res.FilePosition = Stream.Position;
        bw.Write(res.DispMat.Length);
        foreach (var d in res.DispMat)
          bw.Write(d);
        bw.Write("-1.".ToCharArray());
      }
      bw.Flush();
    }

    private void UnloadAll()
    {
    }
    public void Dispose()
    {
    }
    internal AnalizFonkPub.UpperSparseMatrix LinearStiffness(double factor = 0d)
    {
      // Built once through a temporary SolveLinear with no PreSolve or state, then cached so later
      // solves reuse the same matrix.
      return GlobalStiffLinearPart ??= new SolveLinear(f, null, null).BuildStiffness(this, null);
    }
    internal static string Localize(string tr, string en)
    {
      // FEModel.cl picks the text for the current language; the three-argument overload below
      // formats with string.Format after cl instead of passing arguments to it.
      return FEModel.cl(tr, en);
    }
    internal static string Localize(string tr, string en, object arg0)
    {
      return FEModel.cl(tr, en, arg0);
    }
    internal static string Localize(string tr, string en, object arg0, object arg1)
    {
      return FEModel.cl(tr, en, arg0, arg1);
    }
    internal static string Localize(string tr, string en, object arg0, object arg1, object arg2)
    {
      return string.Format(FEModel.cl(tr, en), arg0, arg1, arg2);
    }

    public abstract partial class SolveStepped : SolveX
    {
      /// <summary>
      /// One entry per solved step, in order; Results exposes them as LCaseRes.
      /// </summary>
      public List<StepResult> Steps;
      internal static string Res_Cancel;
      public string Result;
      public bool Basarili;
      public const bool AdimYuklemesiBastan = false;
      /// <summary>
      /// Set to 1000 in the static constructor; SolvePush treats any incremental displacement
      /// larger in magnitude as a mechanism.
      /// </summary>
      public static double ResultInstableDisp;
      public virtual AnalStepped AnalStep { get { return null; } }
      public virtual Genel.Vec3 ControlDir { get { return default; } }
      public virtual Joint ControlJoint { get { return null; } }
      protected virtual bool OneDirection { get { return true; } }
      public override List<LCaseRes> Results { get { return Steps?.Cast<LCaseRes>().ToList(); } }
      /// <summary>
      /// The last step, or null when there are no steps or Steps is null.
      /// </summary>
      protected StepResult PreStep { get { return Steps?.LastOrDefault(); } }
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
        /// <summary>
        /// Accumulated displacement up to this step; DispMat then holds only the step's increment.
        /// SolveTH leaves it null and stores totals in DispMat.
        /// </summary>
        public double[] DispMatTotal;
        public string Notes;
        /// <summary>
        /// Time of the step in time-history results.
        /// </summary>
        public double StepTime;
        public double Error;
        public double YapiRijOrani;
        public int IterateCnt;
        public int UserStepNo;
        public int StepNo;
        /// <summary>
        /// JntDisp, JntReact and EndForces therefore see the total state when DispMatTotal is set.
        /// </summary>
        public override double[] DispMatState { get { return DispMatTotal ?? DispMat; } }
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
          return LCase.Name;
        }
      }
    }
    public partial class SolvePush : SolveStepped
    {
      /// <summary>
      /// The push definition; Solve also sets its Solved to this solver.
      /// </summary>
      public AnalPush APush;
      public override AnalStepped AnalStep { get { return APush; } }
      public override string Name { get { return APush.Name; } }
      public override AnalCase Analysed { get { return APush; } }
      public override Genel.Vec3 ControlDir { get { return APush.CONTROLDIR; } }
      public override Joint ControlJoint { get { return APush.ControlJoint; } }
      protected override bool OneDirection { get { return true; } }
      /// <summary>
      /// Ardışık plastik mafsal yöntemiyle itme: sabit yük (ContinueFrom yük durumu) doğrusal
      /// çözülür; sonra her adımda o anki rijitlikle artım yükü çözülür, mafsalların kuvvet
      /// artımlarından ilk akan mafsal ve yük katsayısı (PlastikMafsalBul) bulunur, sonuçlar o
      /// katsayıyla eklenir ve mafsallı uç serbest bırakılır. Mekanizma (rijitlik çözülemez ya da
      /// birim yükte yer değiştirme ResultInstableDisp'i aşar), akacak mafsal kalmaması, MaxAdim,
      /// YukArtimKatsayisiLimiti ya da kontrol düğümünün OS_ItmeAnaliziHedef'e ulaşması itmeyi
      /// bitirir. Çubuk uç serbestlikleri analizden sonra eski hallerine döner.
      /// </summary>
      internal void Solve(FESolver2 solver)
      {
        APush.Solved = this;
        Steps = new List<StepResult>();
        // Only hinges with TasKst set take part; index i refers to the same hinge in mafsallar,
        // kuvvet, akti and HingeSolv.
        var mafsallar = Model.PlasHinges.Where(h => h.TasKst != null).ToList();
        APush.ModelHingeSa = mafsallar.Count;
        // Release flags of every Frame are stored here and written back in finally, even if an
        // exception ends the push part-way.
        var uclar = Model.Frames.OfType<Frame>().ToDictionary(f => f, f => (f.MafI, f.MafJ));
        var kuvvet = new Genel.Vec3[mafsallar.Count];
        var akti = new bool[mafsallar.Count];
        // Total displacements, sized to the free freedom count and grown step by step.
        var toplam = new double[Model.Results.SerbSaSparse];
        try
        {
          if (APush.ContinueFrom is LoadCase sabit)
          {
            // The constant load is solved with the stiffness and releases as they are before any
            // hinge yields.
            var k0 = BuildStiffness(solver, null);
            // Step 0 with factor 0 is added to Steps before solving, and is removed from nothing
            // if the solve throws.
            var r0 = AdimSonucu(sabit, 0, 0, toplam, mafsallar, akti);
            if (!k0.SolveArrays(BuildLoads(solver, null, new[] { r0 }), out var u0, Model))
              throw new HataMsg(FEModel.cl("Sistem kararsız: rijitlik matrisi çözülemedi.", "Unstable structure: the stiffness matrix could not be solved."));
            r0.DispMat = u0[0];
            // For step 0 the increment and the total are the same vector, kept as separate copies.
            r0.DispMatTotal = (double[])u0[0].Clone();
            u0[0].CopyTo(toplam, 0);
            // Hinge forces under the constant load become the starting forces F.
            for (int i = 0; i < mafsallar.Count; i++)
              kuvvet[i] = mafsallar[i].Kuvvet(r0);
            // The step is renamed only after its loads were built from the constant load case.
            AdimAdi(r0);
          }
          else if (APush.ContinueFrom is AnalPush once && solver.FindSolve(once) is SolvePush onceki && onceki.SonKuvvet != null)
          {
            // Önceki itmenin son durumundan: yer değiştirmeler, mafsal kuvvetleri, akmış (serbest) mafsallar.
            onceki.SonToplam.CopyTo(toplam, 0);
            onceki.SonKuvvet.CopyTo(kuvvet, 0);
            onceki.SonAkti.CopyTo(akti, 0);
            for (int i = 0; i < akti.Length; i++)
              if (akti[i])
                mafsallar[i].Serbestle();
            // Base shear already reached by the earlier push. For example, a start of 0, step
            // factors 0.4 and 0.3 and a base shear of 500 give 350.
            TabanBaslangic = onceki.TabanBaslangic + onceki.Steps.Sum(x => ((AnalPush.PushStepInfo)x.Tag).YukArtKats) * onceki.TabanKesme;
            var r0 = AdimSonucu(onceki.Steps.Last().LCase, 0, 0, toplam, mafsallar, akti);
            (r0.DispMat, r0.DispMatTotal) = (new double[toplam.Length], (double[])toplam.Clone());
            AdimAdi(r0);
          }
          // Set before the loop and not cleared when the loop stops on a mechanism or a hinge that
          // cannot be released.
          Basarili = true;
          double lambda = 0;
          // The increment load is the increment load case's output, or the earthquake analysis's
          // first load case when none is given.
          var artimLc = APush.LCIncrmntFirst?.LoadOUT ?? APush.ADepIncrmnt.FirstLCase;
          var modYuk = APush.ADepIncrmnt != null ? ModalYuk() : null;
          // By default one step more than the hinge count. For example, 5 hinges with MaxAdim 0
          // allow 6 steps.
          int maxAdim = APush.MaxAdim > 0 ? APush.MaxAdim : mafsallar.Count + 1;
          for (int adim = 1; adim <= maxAdim; adim++)
          {
            // The step is added to Steps before it is solved, so every break before PushAdimCoz
            // removes it again.
            var artim = AdimSonucu(artimLc, adim, 0, null, mafsallar, akti);
            var yuk = modYuk != null ? new List<double[]> { modYuk } : BuildLoads(solver, null, new[] { artim });
            if (adim == 1)
              TabanKesme = Model.Joints.Where(j => j.SerbNo != null).Sum(j => Enumerable.Range(0, 3).Sum(d => j.SerbNo[d] >= 0 ? yuk[0][j.SerbNo[d]] * (d == 0 ? ControlDir.X : d == 1 ? ControlDir.Y : ControlDir.Z) : 0));
            // The stiffness is rebuilt every step because released hinge ends change the frame
            // matrices.
            if (!BuildStiffness(solver, null).SolveArrays(yuk, out var du, Model) || du[0].Any(d => Math.Abs(d) > ResultInstableDisp))
            {
              Result = FEModel.cl("Mekanizma oluştu", "Mechanism formed");
              Steps.Remove(artim);
              break;
            }
            artim.DispMat = du[0];
            // Hinge forces under the unit increment, later scaled by the step factor.
            var dF = mafsallar.Select(h => h.Kuvvet(artim)).ToArray();
            var mafsal = PlastikMafsalBul(mafsallar, akti, kuvvet, dF, out double oran);
            // Caps the total load factor. For example, with a limit of 2, lambda 1.8 and oran 0.5,
            // oran becomes 0.2, and mafsal -1 ends the push after this step.
            if (APush.YukArtimKatsayisiLimiti > 0 && lambda + oran > APush.YukArtimKatsayisiLimiti)
              (oran, mafsal) = (APush.YukArtimKatsayisiLimiti - lambda, -1);
            double kontrol = KontrolYerd(toplam), dKontrol = KontrolYerd(du[0]);
            // Caps at the target control displacement. For example, with kontrol 0.05, dKontrol
            // 0.01, target 0.08 and oran 5, oran becomes 3.
            if (APush.OS_ItmeAnaliziHedef > 0 && dKontrol != 0 && kontrol + oran * dKontrol > APush.OS_ItmeAnaliziHedef)
              (oran, mafsal) = ((APush.OS_ItmeAnaliziHedef - kontrol) / dKontrol, -1);
            // Infinity only comes from PlastikMafsalBul when no hinge gives a finite ratio, and a
            // cap never applies then.
            if (double.IsInfinity(oran))
            {
              Result = FEModel.cl("Akacak mafsal kalmadı", "No hinge left to yield");
              Steps.Remove(artim);
              break;
            }
            // Only after this call does artim hold the scaled increment and the accumulated total.
            PushAdimCoz(artim, oran, du[0], toplam, kuvvet, dF);
            lambda += oran;
            // A capped step is recorded, but no hinge is marked or released.
            if (mafsal < 0)
              break;
            akti[mafsal] = true;
            ((AnalPush.PushStepInfo)artim.Tag).HingeSolv[mafsal].Active = 1;
            // When the release fails, the hinge remains marked as yielded in akti and HingeSolv.
            if (!mafsallar[mafsal].Serbestle())
            {
              Result = FEModel.cl("Ara yerdeki mafsal serbest bırakılamaz", "A hinge inside a member cannot be released");
              break;
            }
          }
        }
        finally
        {
          (SonToplam, SonKuvvet, SonAkti) = (toplam, kuvvet, akti);
          foreach (var u in uclar)
            (u.Key.MafI, u.Key.MafJ) = u.Value;
        }
        // Runs after the frame releases have been restored.
        APush.APerf?.Hesapla();
      }
      /// <summary>İtmenin son durumu: toplam yer değiştirmeler, mafsal kuvvetleri, akmış mafsallar (devam eden itme için).</summary>
      internal double[] SonToplam;
      internal Genel.Vec3[] SonKuvvet;
      internal bool[] SonAkti;
      /// <summary>Önceki itmeden devam ediliyorsa onun sonundaki taban kesme kuvveti.</summary>
      public double TabanBaslangic;
      /// <summary>Birim yük katsayısında artım yükünün kontrol doğrultusundaki toplamı (taban kesme kuvveti).</summary>
      public double TabanKesme;
      /// <summary>Modal itmede itilen mod (ModalYuk); statik yükle itmede null.</summary>
      internal SolveDynamic.Mode Mod;
      /// <summary>
      /// Modal artım yükü M·φ: deprem analizinin modal analizinde kontrol doğrultusunda katılımı en
      /// büyük mod, katılımı pozitif olacak işaretle.
      /// </summary>
      double[] ModalYuk()
      {
        // PreSolve must be a SolveDynamic, which PushEkle arranges through the modal command;
        // otherwise the cast throws.
        var dyn = (SolveDynamic)PreSolve;
        int d = APush.CONTROLDIRi;
        // The mode with the largest magnitude of rn in the control direction; First throws if no
        // modes were found.
        var mod = Mod = dyn.Found.OrderByDescending(m => Math.Abs(m.rn[d])).First();
        // The sign flip makes the mode's participation positive. For example, with rn[d] = -1.3
        // each load is -m·φ.
        return mod.DispMat.Select((f, i) => Math.Sign(mod.rn[d]) * dyn.YapiKutle[i] * f).ToArray();
      }
      /// <summary>Adımın sonucu ve itme bilgisi (Tag); akmış mafsallar işaretli.</summary>
      StepResult AdimSonucu(LoadCase lc, int adim, double oran, double[] toplam, List<FramePlasHinge> mafsallar, bool[] akti)
      {
        // StepNo and UserStepNo get the same number; step 0 is the starting state.
        var step = new StepResult(lc, this) { StepNo = adim, UserStepNo = adim };
        var bilgi = new AnalPush.PushStepInfo(APush, mafsallar.Count) { LCaseSolved = lc, YukArtKats = oran };
        for (int i = 0; i < mafsallar.Count; i++)
          bilgi.HingeSolv[i].Active = (byte)(akti[i] ? 1 : 0);
        step.Tag = bilgi;
        Steps.Add(step);
        return step;
      }
      /// <summary>Kontrol düğümünün kontrol doğrultusundaki yer değiştirmesi.</summary>
      double KontrolYerd(double[] disp)
      {
        // A throwaway LCaseRes turns the vector into joint displacements through SerbNo; only the
        // three translations are projected onto ControlDir.
        var d = new LCaseRes(null, this) { DispMat = disp }.JntDisp(APush.ControlJoint);
        return d[0] * ControlDir.X + d[1] * ControlDir.Y + d[2] * ControlDir.Z;
      }
      /// <summary>
      /// Akmamış mafsallardan, kuvvetleri F + oran·dF ile en küçük oranda akmaya ulaşanı; yoksa -1
      /// ve sonsuz oran.
      /// </summary>
      internal static int PlastikMafsalBul(List<FramePlasHinge> mafsallar, bool[] akti, Genel.Vec3[] F, Genel.Vec3[] dF, out double oran)
      {
        // Hinges already yielded are skipped. The strict < keeps the lowest index on ties, and
        // when all ratios are infinite the result is -1.
        oran = double.PositiveInfinity;
        int bulunan = -1;
        for (int i = 0; i < mafsallar.Count; i++)
        {
          double o = akti[i] ? double.PositiveInfinity : mafsallar[i].AkmaOrani(F[i], dF[i]);
          if (o < oran)
            (oran, bulunan) = (o, i);
        }
        return bulunan;
      }
      /// <summary>Artımın oranla çarpılıp toplam yer değiştirmeye ve mafsal kuvvetlerine eklenmesi.</summary>
      void PushAdimCoz(StepResult artim, double oran, double[] du, double[] toplam, Genel.Vec3[] F, Genel.Vec3[] dF)
      {
        // Replaces the unit-load increment with the increment scaled by the step factor.
        artim.DispMat = du.Select(d => d * oran).ToArray();
        for (int i = 0; i < toplam.Length; i++)
          toplam[i] += artim.DispMat[i];
        artim.DispMatTotal = (double[])toplam.Clone();
        // Hinge forces are updated linearly: F plus the step factor times dF.
        for (int i = 0; i < F.Length; i++)
          F[i] = F[i] + dF[i] * oran;
        ((AnalPush.PushStepInfo)artim.Tag).YukArtKats = oran;
        AdimAdi(artim);
      }
      /// <summary>Kuvvetleri bulunan adım itmenin adıyla ve adım numarasıyla kendi yük durumunu alır.</summary>
      void AdimAdi(StepResult step)
      {
        // The step gets a new load case named after the push and its step number, for example
        // "Push1 3", which is also stored as LCaseTotal.
        step.LCase = ((AnalPush.PushStepInfo)step.Tag).LCaseTotal = new LoadCase(APush.Name + " " + step.StepNo);
      }
      public override string ToString()
      {
        return Name;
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
      public override string Name { get { return ATHist.Name; } }
      public override AnalCase Analysed { get { return ATHist; } }
      internal void Solve(FESolver2 solver)
      {
        Steps = new List<StepResult>();
        // False when an equation solve fails; the steps solved up to then are kept.
        Basarili = SolveSteps(solver);
      }
      /// <summary>
      /// Doğrusal rijitlikle zaman adımlı çözüm, Newmark ailesinden: IntType HiblerHughesTaylor ise
      /// HHT-α (α = -HHTAlpha, γ = 1/2 - α, β = (1 - α)²/4), değilse ortalama ivme (α = 0, γ = 1/2,
      /// β = 1/4; Houbolt ve merkezi fark için bu yapıda tümleyici yok). Yer hareketi
      /// p(t) = -M·r·ag(t), r her RunFreedom'un doğrultusundaki (SerbNo: 0 X, 1 Y, 2 Z) ötelenmelerde
      /// 1; sönüm Rayleigh C = a·M + b·K (SonumKutRij). Sükûnetten başlar; her adımın yer
      /// değiştirmeleri Steps'e yazılır. Denge (α ağırlıklı):
      /// M·aₙ₊₁ + (1+α)(C·vₙ₊₁ + K·uₙ₊₁) - α(C·vₙ + K·uₙ) = (1+α)pₙ₊₁ - α·pₙ.
      /// </summary>
      private bool SolveSteps(FESolver2 solver)
      {
        // Uses the cached linear stiffness; the time history does not change it.
        var k = solver.GlobalStiffLinearPart ??= BuildStiffness(solver, null);
        var m = SolveDynamic.MassVector(Model);
        int n = m.Length;
        // a and b are the Rayleigh mass and stiffness coefficients of C.
        double dt = ATHist.dt, a = ATHist.SonumKutRij.X, b = ATHist.SonumKutRij.Y;
        // For example, HHTAlpha 0.1 gives al = -0.1, g = 0.6 and be = 1.21 / 4 = 0.3025.
        double al = ATHist.IntType == AnalTimeHistNonlin.IntegrationTypes.HiblerHughesTaylor ? -ATHist.HHTAlpha : 0;
        double g = 0.5 - al, be = (1 - al) * (1 - al) / 4;
        // With al = 0 (be = 1/4, g = 1/2) these reduce to a0 = 4/dt², a1 = 2/dt, a2 = 4/dt, a3 =
        // 1, a4 = 1, a5 = 0.
        double a0 = 1 / (be * dt * dt), a1 = g / (be * dt), a2 = 1 / (be * dt), a3 = 1 / (2 * be) - 1, a4 = g / be - 1, a5 = dt * (g / (2 * be) - 1);
        // Etkin rijitlik (1+α)K + (1+α)a1·C + a0·M.
        var keff = k.Clone((1 + al) * (1 + a1 * b));
        for (int i = 0; i < n; i++)
          keff[i, i] += (a0 + (1 + al) * a1 * a) * m[i];
        // keff does not change between steps, so this one solver object serves every step.
        var cozucu = new AnalizFonkPub.UpperSparseMatrix.IntelMathLibrary(keff, false, Model);
        // For each ground motion record, the free freedom numbers of every joint in its direction.
        var yon = ATHist.Serbestlikler.Select(rf => Model.Joints.Where(j => j.SerbNo[rf.SerbNo] >= 0).Select(j => j.SerbNo[rf.SerbNo]).ToArray()).ToList();
        // The duration is the last abscissa of the longest function.
        double sure = ATHist.Serbestlikler.Max(rf => rf.Func.Noktalar.Last().X);
        double[] u = new double[n], v = new double[n], acc = new double[n];
        // C is assembled as a matrix so it can multiply the velocity-based vector at each step.
        var damp = DampingMatrix();
        double[] Yuk(double t)
        {
          var p = new double[n];
          for (int r = 0; r < yon.Count; r++)
          {
            double ag = ATHist.Serbestlikler[r].Carpan * ATHist.Serbestlikler[r].Func.Value(t);
            foreach (int i in yon[r])
              p[i] -= m[i] * ag;
          }
          return p;
        }
        // Sükûnette başlangıç ivmesi M·a = p(0).
        var pOnce = Yuk(0);
        for (int i = 0; i < n; i++)
          acc[i] = m[i] > 0 ? pOnce[i] / m[i] : 0;
        // The 1e-12 margin keeps the last step when adim·dt rounds just above the duration. For
        // example, dt 0.01 over 1 s gives 100 steps.
        for (int adim = 1; adim * dt <= sure + 1e-12; adim++)
        {
          double t = adim * dt;
          var p = Yuk(t);
          // Δu için sağ taraf: (1+α)pₙ₊₁ - α·pₙ + M(a2·v + a3·a) + C((1+α)(a4·v + a5·a) + α·v) - K·u
          var ct = damp * Enumerable.Range(0, n).Select(i => (1 + al) * (a4 * v[i] + a5 * acc[i]) + al * v[i]).ToArray();
          var ku = k * u;
          // The right side is for the increment du, with pOnce serving as pₙ.
          var sag = Enumerable.Range(0, n).Select(i => (1 + al) * p[i] - al * pOnce[i] + m[i] * (a2 * v[i] + a3 * acc[i]) + ct[i] - ku[i]).ToArray();
          if (cozucu.SolveEq(sag, false, out double[] du) != 0)
            return false;
          for (int i = 0; i < n; i++)
          {
            // an is computed from the old v and acc before v is overwritten, and acc is replaced
            // last.
            double an = a0 * du[i] - a2 * v[i] - a3 * acc[i];
            v[i] = a1 * du[i] - a4 * v[i] - a5 * acc[i];
            (u[i], acc[i]) = (u[i] + du[i], an);
          }
          pOnce = p;
          // Each step stores a copy of the total displacement in DispMat, because u keeps changing
          // afterwards.
          Steps.Add(new StepResult(new LoadCase(Name + " t=" + t.ToStandardized()), this) { DispMat = (double[])u.Clone(), StepTime = t, StepNo = adim, UserStepNo = adim });
        }
        cozucu.Dispose();
        return true;
      }
      /// <summary>Rayleigh sönüm matrisi a·M + b·K.</summary>
      private AnalizFonkPub.UpperSparseMatrix DampingMatrix()
      {
        // Uses the model's cached linear stiffness when available, otherwise builds one with no
        // solver.
        var c = Model.Solver2?.GlobalStiffLinearPart ?? BuildStiffness(null, null);
        // The clone scaled by b gives b·K; the mass part a·m is added on the diagonal below.
        c = c.Clone(ATHist.SonumKutRij.Y);
        var m = SolveDynamic.MassVector(Model);
        for (int i = 0; i < m.Length; i++)
          c[i, i] += ATHist.SonumKutRij.X * m[i];
        return c;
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
    /// <summary>
    /// Base of every solver: the model, the solve it depends on and the structure state, plus the
    /// shared element assembly and load routines.
    /// </summary>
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
        Model = f;
        this.PreSolve = PreSolve;
        LastState = laststate;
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
      /// <summary>
      /// Yerel eksenlerdeki eleman matrislerini (KUst toplamı) DonMat ile global eksene çevirip
      /// düğümlerin serbestlik numaralarına göre sistem matrisinin üst üçgenine ekler.
      /// </summary>
      protected static void UstElmMat2SisMat(AnalizFonkPub.UpperSparseMatrix rij, Joint[] Jnts, double[,] DonMat, params double[][,] KUst)
      {
        // n has six freedoms per joint; all parts in KUst are summed into one local matrix first.
        int n = 6 * Jnts.Length;
        var kl = new double[n, n];
        foreach (var k in KUst)
          for (int i = 0; i < n; i++)
            for (int j = 0; j < n; j++)
              kl[i, j] += k[i, j];
        // kg = Tᵀ·kl·T; rows a with a zero entry in T are skipped.
        var t = Donusum(DonMat, Jnts.Length);
        var kg = new double[n, n];
        for (int i = 0; i < n; i++)
          for (int j = 0; j < n; j++)
            for (int a = 0; a < n; a++)
              if (t[a, i] != 0)
                for (int b = 0; b < n; b++)
                  kg[i, j] += t[a, i] * kl[a, b] * t[b, j];
        for (int i = 0; i < n; i++)
        {
          // Element row i belongs to joint i/6, direction i%6. For example, i = 8 is joint 1,
          // direction 2.
          int si = Jnts[i / 6].SerbNo[i % 6];
          if (si < 0)
            continue;
          for (int j = 0; j < n; j++)
          {
            int sj = Jnts[j / 6].SerbNo[j % 6];
            // Only entries with sj >= si are stored, which keeps the matrix upper triangular and
            // takes the lower half from symmetry.
            if (sj >= si && kg[i, j] != 0)
              rij[si, sj] += kg[i, j];
          }
        }
      }
      /// <summary>Her düğüm için DonMat'ı (3x3) yer değiştirme ve dönmeye iki kez dizen dönüşüm matrisi.</summary>
      internal static double[,] Donusum(double[,] DonMat, int JntSa)
      {
        // Block diagonal with two 3×3 copies of DonMat per joint. For example, two joints give a
        // 12×12 matrix with four copies.
        var t = new double[6 * JntSa, 6 * JntSa];
        for (int b = 0; b < 2 * JntSa; b++)
          for (int i = 0; i < 3; i++)
            for (int j = 0; j < 3; j++)
              t[3 * b + i, 3 * b + j] = DonMat[i, j];
        return t;
      }
      /// <summary>
      /// Plain product of a square matrix and a vector of the same size.
      /// </summary>
      static double[] Carp(double[,] a, double[] v)
      {
        var r = new double[v.Length];
        for (int i = 0; i < v.Length; i++)
          for (int j = 0; j < v.Length; j++)
            r[i] += a[i, j] * v[j];
        return r;
      }
      /// <summary>Yerel eksenlerdeki 12'li vektörü global eksenlere çevirir (Tᵀ v).</summary>
      internal static double[] Transpose12(double[,] DonMat, double[] v)
      {
        // Uses DonMat[j, i], the transpose, on each of the four 3×3 blocks of a two-end vector.
        var g = new double[12];
        for (int b = 0; b < 4; b++)
          for (int i = 0; i < 3; i++)
            for (int j = 0; j < 3; j++)
              g[3 * b + i] += DonMat[j, i] * v[3 * b + j];
        return g;
      }
      /// <summary>
      /// Çubuğun yerel rijitlik matrisi (u1 v1 w1 θ1 θ2 θ3, uç 2 aynı sırayla): eksenel EA,
      /// burulma GI1, 1-2 düzleminde EI3, 1-3 düzleminde EI2; uç mafsalları (MafI, MafJ) yoğuşturulur.
      /// </summary>
      internal static double[,] LocalStiffness(Frame frm)
      {
        // Euler–Bernoulli terms with no shear deformation, over a length L that must be nonzero.
        double L = frm.L, E = frm.Section.Material.E, G = frm.Section.Material.G;
        var k = new double[12, 12];
        // Adds v to both k[a, b] and k[b, a], so the matrix stays symmetric.
        void Ekle(int a, int b, double v) { k[a, b] += v; if (a != b) k[b, a] += v; }
        double ea = E * frm.Section.Area() / L, gj = G * frm.Section.I1() / L;
        Ekle(0, 0, ea); Ekle(6, 6, ea); Ekle(0, 6, -ea);
        Ekle(3, 3, gj); Ekle(9, 9, gj); Ekle(3, 9, -gj);
        // v-θ3 düzlemi (I3) ve w-θ2 düzlemi (I2, dönme işareti ters).
        foreach (var (v1, t1, v2, t2, ei, sg) in new[] { (1, 5, 7, 11, E * frm.Section.I3(), 1.0), (2, 4, 8, 10, E * frm.Section.I2(), -1.0) })
        {
          // For example, L = 2 and EI = 8 give a = 12, |b| = 12, c = 16 and d = 8.
          double a = 12 * ei / (L * L * L), b = sg * 6 * ei / (L * L), c = 4 * ei / L, d = 2 * ei / L;
          Ekle(v1, v1, a); Ekle(v2, v2, a); Ekle(v1, v2, -a);
          Ekle(v1, t1, b); Ekle(v1, t2, b); Ekle(v2, t1, -b); Ekle(v2, t2, -b);
          Ekle(t1, t1, c); Ekle(t2, t2, c); Ekle(t1, t2, d);
        }
        return k;
      }
      /// <summary>Mafsallı serbestlikleri (bir uçta birkaç tane olabilir) rijitlik matrisinden ve eşdeğer yük vektöründen yoğuşturur.</summary>
      internal static void Yogustur(Frame frm, double[,] k, double[] p)
      {
        // KuvvetAll maps each of the six local force components to its release flag.
        var kuvvetler = FEModel.FEOptions.FrameResultSaver.KuvvetAll;
        // Rows 0 to 5 test MafI and rows 6 to 11 test MafJ.
        foreach (var r in Enumerable.Range(0, 12).Where(r => (r < 6 ? frm.MafI : frm.MafJ).HasFlag(kuvvetler[r % 6])))
        {
          // A zero diagonal means the freedom is already condensed or has no stiffness, so
          // dividing by it is avoided.
          if (k[r, r] == 0)
            continue;
          double krr = k[r, r], pr = p?[r] ?? 0;
          // The column is copied before the update, because row and column r are zeroed by it.
          // Using the column as the row assumes k is symmetric.
          var kr = Enumerable.Range(0, 12).Select(i => k[i, r]).ToArray();
          for (int i = 0; i < 12; i++)
          {
            for (int c = 0; c < 12; c++)
              k[i, c] -= kr[i] * kr[c] / krr;
            if (p != null)
              p[i] -= kr[i] * pr / krr;
          }
        }
      }
      /// <summary>
      /// Çubuk yüklerinin yerel eşdeğer düğüm yükleri: yayılı yük (P1'den P2'ye doğrusal) Hermite
      /// şekil fonksiyonlarıyla Gauss integrasyonundan, tekil yük (RelYer1 = RelYer2) şekil
      /// fonksiyonlarının o noktadaki değerinden.
      /// </summary>
      internal static double[] LocalLoads(Frame frm, LoadCase lcase)
      {
        var p = new double[12];
        double L = frm.L;
        // Three-point Gauss rule on [-1, 1]: points ±√0.6 and 0, weights 5/9, 8/9 and 5/9.
        double[] gx = { -Math.Sqrt(0.6), 0, Math.Sqrt(0.6) }, gw = { 5 / 9d, 8 / 9d, 5 / 9d };
        foreach (var ld in frm.Loads.Where(x => x.LCase == lcase))
        {
          // Yükün yerel bileşenleri: kuvvet (0-2) ya da moment (3-5).
          var q = new double[6];
          // Dir 0 to 2 sets one local force component. Dir 3 to 5 takes column d-3 of DonMat,
          // giving the local components of a unit force along a global axis. Higher values set the
          // local moment q[d-3].
          int d = (int)ld.Dir;
          if (d <= 2)
            q[d] = 1;
          else if (d <= 5)
            for (int i = 0; i < 3; i++)
              q[i] = frm.DonMat[i, d - 3];
          else
            q[d - 3] = 1;
          // RelYer values are fractions of the length, so xi runs from 0 to 1.
          bool tekil = ld.RelYer1 == ld.RelYer2;
          int nok = tekil ? 1 : 3;
          for (int g = 0; g < nok; g++)
          {
            double r = tekil ? 0 : gx[g];
            // Maps the Gauss point onto the loaded span. For example, a load from 0.2 to 0.6 puts
            // the middle point at xi 0.4.
            double xi = tekil ? ld.RelYer1 : (ld.RelYer1 + ld.RelYer2) / 2 + r * (ld.RelYer2 - ld.RelYer1) / 2;
            // The weight includes the Jacobian. For example, with L 4 and a span of 0.2 to 0.6,
            // the middle weight is 8/9 · 0.4 · 4 / 2 ≈ 0.711.
            double w = tekil ? 1 : gw[g] * (ld.RelYer2 - ld.RelYer1) * L / 2;
            // The intensity varies linearly from P1 at RelYer1 to P2 at RelYer2.
            double deg = tekil ? ld.P1 : ld.P1 + (ld.P2 - ld.P1) * (xi - ld.RelYer1) / (ld.RelYer2 - ld.RelYer1);
            double[] lin = { 1 - xi, xi };
            // h are the cubic Hermite functions; dh are their derivatives with respect to x, which
            // is why the translation terms are divided by L.
            double[] h = { 1 - 3 * xi * xi + 2 * xi * xi * xi, L * (xi - 2 * xi * xi + xi * xi * xi), 3 * xi * xi - 2 * xi * xi * xi, L * (xi * xi * xi - xi * xi) };
            double[] dh = { (-6 * xi + 6 * xi * xi) / L, 1 - 4 * xi + 3 * xi * xi, (6 * xi - 6 * xi * xi) / L, 3 * xi * xi - 2 * xi };
            double f = deg * w;
            // Axial force and torsion are shared between the ends with linear shape functions.
            for (int e = 0; e < 2; e++)
            {
              p[6 * e] += f * q[0] * lin[e];
              p[6 * e + 3] += f * q[3] * lin[e];
            }
            // v (2. eksen) ve θ3; w (3. eksen) ve θ2 = -dw/dx. Yayılı moment m3 = dv/dx işi, m2 = -dw/dx işi.
            int[] vd = { 1, 5, 7, 11 }, wd = { 2, 4, 8, 10 };
            double[] ws = { 1, -1, 1, -1 };
            for (int i = 0; i < 4; i++)
            {
              p[vd[i]] += f * (q[1] * h[i] + q[5] * dh[i]);
              // The alternating signs match the -1 coupling LocalStiffness uses for the w-θ2
              // plane.
              p[wd[i]] += f * ws[i] * (q[2] * h[i] - q[4] * dh[i]);
            }
          }
        }
        return p;
      }
      /// <summary>Çubuğun yerel uç kuvvetleri: k·T·u eksi eşdeğer düğüm yükleri.</summary>
      internal double[] EndForces(Frame frm, LCaseRes res)
      {
        var k = LocalStiffness(frm);
        var p = LocalLoads(frm, res.LCase);
        // Stiffness and loads are condensed with the same releases, so released components come
        // out as zero.
        Yogustur(frm, k, p);
        var ug = res.JntDisp(frm.J1).Concat(res.JntDisp(frm.J2)).ToArray();
        // Global displacements of both ends are turned to local axes before multiplying by k.
        var ul = Carp(Donusum(frm.DonMat, 2), ug);
        var f = Carp(k, ul);
        for (int i = 0; i < 12; i++)
          f[i] -= p[i];
        return f;
      }
      internal AnalizFonkPub.UpperSparseMatrix BuildStiffness(FESolver2 solver, Dictionary<FrameNonlin, FrameNonlin.RigidityCond> lastStiff)
      {
        // Sized to the free freedom count, so only free freedoms are assembled.
        var rij = new AnalizFonkPub.UpperSparseMatrix(Model.Results.SerbSaSparse);
        foreach (var frm in Model.Frames.OfType<Frame>())
        {
          var k = LocalStiffness(frm);
          // End releases are condensed before the local matrix is turned and assembled.
          Yogustur(frm, k, null);
          UstElmMat2SisMat(rij, frm.AllJoints(), frm.DonMat, k);
        }
        foreach (var shell in Model.Shells.Values.Where(x => x is Shell3 || x is Shell4))
        {
          // The shell stiffness is recalculated before Kijkl is read; only Shell3 and Shell4 are
          // assembled.
          shell.CalcStiff();
          UstElmMat2SisMat(rij, shell.AllJoints(), shell.DonMat, shell.Kijkl);
        }
        // Yaylar global eksenlerde: düğümden zemine 6x6, iki düğüm arasında ötelenmelerde.
        var birim = new double[3, 3] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } };
        foreach (var j in Model.Joints.Where(x => x.SerbNo != null))
          foreach (var spr in j.Springs)
            UstElmMat2SisMat(rij, spr.AllJoints(), birim, spr.StiffnessMatrix());
        foreach (var spr in Model.Springs2Jnt)
        {
          var k = new double[12, 12];
          for (int a = 0; a < 3; a++)
            for (int b = 0; b < 3; b++)
              (k[a, b], k[a, b + 6], k[a + 6, b], k[a + 6, b + 6]) = (spr.KII[a, b], spr.KIJ[a, b], spr.KIJ[b, a], spr.KJJ[a, b]);
          UstElmMat2SisMat(rij, spr.AllJoints(), birim, k);
        }
        return rij;
      }
      internal List<double[]> BuildLoads(FESolver2 solver, Dictionary<FrameNonlin, FrameNonlin.RigidityCond> lastStiff, IList<LCaseRes> loadMatrix)
      {
        var loads = new List<double[]>();
        foreach (var res in loadMatrix)
        {
          // One vector per result, indexed by free freedoms; joint loads in restrained directions
          // are dropped.
          var yuk = new double[Model.Results.SerbSaSparse];
          foreach (var j in Model.Joints)
            foreach (var ld in j.Loads.Where(x => x.LCase == res.LCase))
              if (j.SerbNo[Joint.Rest2No(ld.Dir)] >= 0)
                yuk[j.SerbNo[Joint.Rest2No(ld.Dir)]] += ld.Value;
          foreach (var frm in Model.Frames.OfType<Frame>())
          {
            var p = LocalLoads(frm, res.LCase);
            // Member loads are condensed with the same releases as the stiffness, so a released
            // end passes its share to the other freedoms.
            Yogustur(frm, LocalStiffness(frm), p);
            // In the global vector, entries 0 to 5 belong to J1 and entries 6 to 11 to J2.
            var pg = Transpose12(frm.DonMat, p);
            AddJointPair(frm.J1, frm.J2, pg.Take(6).ToArray(), pg.Skip(6).ToArray(), yuk);
          }
          loads.Add(yuk);
        }
        return loads;
      }
      private void AddJointPair(Joint first, Joint second, double[] firstValues, double[] secondValues, double[] target)
      {
        for (int i = 0; i < 6; i++)
        {
          if (first.SerbNo[i] >= 0)
            target[first.SerbNo[i]] += firstValues[i];
          if (second.SerbNo[i] >= 0)
            target[second.SerbNo[i]] += secondValues[i];
        }
      }
      internal LCaseRes FindResult(LoadCase lcase)
      {
        // The load case is matched by reference; the result is null when Results is null.
        return Results?.Find(x => x.LCase == lcase);
      }
      static SolveX()
      {
        BirimMat6 = Genel.MatrixOper.BirimMat(6);
      }
    }
    public partial class SolveLinear : SolveX
    {
      internal List<LCaseRes> LCaseSolve;
      internal LoadCase[] LoadCases;
      /// <summary>Yük durumlarını çarpanlarıyla birleştiren doğrusal analiz; düz yük durumlarında null.</summary>
      internal AnalLinear ALin;
      internal AnalizFonkPub.UpperSparseMatrix KiLinear;
      public override List<LCaseRes> Results { get { return LCaseSolve; } }
      public override AnalCase Analysed { get { return ALin; } }
      public override string Name { get { return ALin?.Name ?? string.Join(", ", LoadCases.Select(x => x.Name)); } }
      internal void Solve(FESolver2 solver)
      {
        KiLinear = solver.GlobalStiffLinearPart ??= BuildStiffness(solver, null);
        SolveCases(solver);
      }
      public override string ToString()
      {
        return Name;
      }
      private void SolveCases(FESolver2 solver)
      {
        // One result per load case, in the same order as the load vectors, so disp[i] belongs to
        // LoadCases[i].
        LCaseSolve = LoadCases.Select(lc => new LCaseRes(lc, this)).ToList();
        var loads = BuildLoads(solver, null, LCaseSolve);
        if (!KiLinear.SolveArrays(loads, out var disp, Model))
          throw new HataMsg(FEModel.cl("Sistem kararsız: rijitlik matrisi çözülemedi.", "Unstable structure: the stiffness matrix could not be solved."));
        for (int i = 0; i < LCaseSolve.Count; i++)
          LCaseSolve[i].DispMat = disp[i];
        // Doğrusal analizin sonucu, yük durumlarının çarpanlarıyla toplamıdır.
        if (ALin != null)
        {
          // Filed under the analysis's first load case. For example, factors 1.4 for G and 1.6 for
          // Q give 1.4·u_G + 1.6·u_Q.
          var top = new LCaseRes(ALin.FirstLCase, this) { DispMat = new double[KiLinear.SerbAll] };
          foreach (var res in LCaseSolve.ToList())
            for (int i = 0; i < top.DispMat.Length; i++)
              top.DispMat[i] += ALin.LCases[res.LCase] * res.DispMat[i];
          LCaseSolve.Add(top);
        }
      }
    }
    public partial class SolveResponseSpect : SolveX
    {
      internal AnalDeprem ADep;
      LCaseRes topl;
      double[] UcKuvAll;
      double[] FrcAll;
      public override List<LCaseRes> Results { get { return topl == null ? null : new List<LCaseRes> { topl }; } }
      public override string Name { get { return ADep.Name; } }
      public override AnalCase Analysed { get { return ADep; } }
      /// <summary>Modal analizin modları (önceki çözüm).</summary>
      List<SolveDynamic.Mode> Modes => ((SolveDynamic)PreSolve).Found;
      /// <summary>
      /// Her modun spektrum yer değiştirmesi Γn·Sa(Tn)/ωn²·φn (Γn deprem doğrultusunda katılım
      /// çarpanı) ve modların birleşimi (CQC ya da SRSS).
      /// </summary>
      internal void Solve(FESolver2 solver)
      {
        // One factor per mode: the scale factor times Sa at the mode's period, divided by Eigen
        // (ω²), times rn in the earthquake direction. For example, Sa 2, ω² 100, rn 3 and a scale
        // of 1 give 0.06.
        UcKuvAll = Modes.Select(m => ADep.SpektrumCarpani * ADep.Spect.Value(m.Period) / m.Eigen * m.rn[Joint.Rest2No(ADep.Yon)]).ToArray();
        // The combined response is the single result, filed under the analysis's first load case.
        topl = new LCaseRes(ADep.FirstLCase, this) { DispMat = CombinedResponse(solver) };
      }
      /// <summary>Modların yer değiştirmelerinin birleşimi.</summary>
      internal double[] CombinedResponse(FESolver2 solver)
      {
        return Birlestir(Modes.Select((m, i) => m.DispMat.Select(x => x * UcKuvAll[i]).ToArray()).ToList());
      }
      /// <summary>Çubuğun yerel uç kuvvetlerinin modlardan birleşimi.</summary>
      internal double[] FrameResponse(IFrame frame)
      {
        // Uses each mode's end forces, scaled like its displacements; the combined result is also
        // kept in FrcAll.
        return FrcAll = Birlestir(Modes.Select((m, i) => EndForces((Frame)frame, m).Select(x => x * UcKuvAll[i]).ToArray()).ToList());
      }
      /// <summary>
      /// Mod katkılarının birleşimi: AnalDinamik.CQCComb ise %5 sönümle CQC, değilse SRSS.
      /// </summary>
      double[] Birlestir(List<double[]> katki)
      {
        // Modal damping is fixed at 5% here.
        const double z = 0.05;
        var r = new double[katki[0].Length];
        for (int i = 0; i < katki.Count; i++)
          for (int j = 0; j < katki.Count; j++)
          {
            // Without CQC only the i == j terms are kept, which is the square root of the sum of
            // squares.
            if (i != j && !ADep.DinAnal.CQCComb)
              continue;
            double b = Math.Sqrt(Modes[j].Eigen / Modes[i].Eigen);
            // With b = 1 the numerator and denominator are both 16z², so ro is 1 for a mode with
            // itself.
            double ro = 8 * z * z * (1 + b) * Math.Pow(b, 1.5) / ((1 - b * b) * (1 - b * b) + 4 * z * z * b * (1 + b) * (1 + b));
            for (int k = 0; k < r.Length; k++)
              r[k] += ro * katki[i][k] * katki[j][k];
          }
        // The square root loses sign, so every combined value is zero or positive.
        return r.Select(Math.Sqrt).ToArray();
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
      public override string Name { get { return Adin.Name; } set { } }
      public override List<LCaseRes> Results { get { return Found?.Cast<LCaseRes>().ToList(); } }
      public override AnalCase Analysed { get { return Adin; } }
      internal void Solve(FESolver2 solver)
      {
        var watch = System.Diagnostics.Stopwatch.StartNew();
        // Shares the cached linear stiffness.
        SisRijMat = solver.GlobalStiffLinearPart ??= BuildStiffness(solver, null);
        YapiKutle = MassVector(Model);
        SolveModes(SisRijMat, YapiKutle, Model, this);
        SolveTime = watch.ElapsedMilliseconds;
      }
      /// <summary>
      /// Serbestliklerin toplanmış kütlesi: düğüm kütleleri (Joint.Kutle) ve çubukların
      /// kütlesinin yarısı her ucun ötelenme serbestliklerine.
      /// </summary>
      internal static double[] MassVector(FEModel model)
      {
        foreach (var j in model.Joints)
          j.KutleHes = (double[])j.Kutle?.Clone() ?? new double[6];
        byte uyeKutle = 1;
        foreach (var frm in model.Objects)
          frm.KutleAta(ref uyeKutle);
        var m = new double[model.Results.SerbSaSparse];
        foreach (var j in model.Joints)
          for (int i = 0; i < 6; i++)
            if (j.SerbNo[i] >= 0)
              m[j.SerbNo[i]] += j.KutleHes[i];
        return m;
      }
      internal static void SolveModes(AnalizFonkPub.UpperSparseMatrix stiffness, double[] mass, FEModel model, SolveDynamic dynamic)
      {
        var adin = dynamic.Adin;
        // A MaxModeNum of zero or less asks for every mode.
        dynamic.Found = FindModes(stiffness, mass, model, dynamic, adin.MaxModeNum > 0 ? adin.MaxModeNum : int.MaxValue);
        adin.PeriyotBil = dynamic.Found.ToArray();
        adin.PeriyotSa = dynamic.Found.Count;
        adin.KutleMat = mass;
        // The number of freedoms with mass, which bounds how many modes FindModes can return.
        adin.DinamikSerb = mass.Count(x => x > 0);
        adin.TopKutSerb = TotalMass(mass, model);
        adin.rnTop = dynamic.ModeMassTotal();
        adin.Solved = true;
      }
      /// <summary>X, Y ve Z doğrultularındaki toplam kütle.</summary>
      static double[] TotalMass(double[] mass, FEModel model)
      {
        var top = new double[3];
        foreach (var j in model.Joints)
          for (int d = 0; d < 3; d++)
            if (j.SerbNo[d] >= 0)
              top[d] += mass[j.SerbNo[d]];
        return top;
      }
      /// <summary>Bulunan modların X, Y, Z doğrultularındaki etkin kütle oranlarının toplamı.</summary>
      public double[] ModeMassTotal()
      {
        var top = TotalMass(YapiKutle, Model);
        // Ratio per direction, or 0 when the direction has no mass.
        return Enumerable.Range(0, 3).Select(d => top[d] > 0 ? Found.Sum(m => m.Fn[d]) / top[d] : 0).ToArray();
      }
      private static void Orthogonalize(Genel.MatrixOper.Vector mode, double[] mass, List<Genel.MatrixOper.Vector> found)
      {
      }
      /// <summary>
      /// K φ = ω² M φ: kütlesiz serbestlikler rijitlikten yoğuşturulur (Guyan), kalan problem
      /// M^-1/2 K M^-1/2 simetrik özdeğer çözümüyle çözülür; modlar kütleye göre birimlenir.
      /// </summary>
      internal static List<Mode> FindModes(AnalizFonkPub.UpperSparseMatrix stiffness, double[] mass, FEModel model, SolveX solve, int maxModes = int.MaxValue, int maxIterations = int.MaxValue)
      {
        var M = MathNet.Numerics.LinearAlgebra.Matrix<double>.Build;
        int n = mass.Length;
        // mi holds freedoms with positive mass, si massless ones.
        int[] mi = Enumerable.Range(0, n).Where(i => mass[i] > 0).ToArray(), si = Enumerable.Range(0, n).Where(i => mass[i] <= 0).ToArray();
        var k = M.Dense(n, n, (i, j) => stiffness[i, j]);
        var kmm = M.Dense(mi.Length, mi.Length, (i, j) => k[mi[i], mi[j]]);
        var ksm = M.Dense(si.Length, mi.Length, (i, j) => k[si[i], mi[j]]);
        var kss = M.Dense(si.Length, si.Length, (i, j) => k[si[i], si[j]]);
        MathNet.Numerics.LinearAlgebra.Matrix<double> donus = null;
        if (si.Length > 0)
        {
          // Massless freedoms follow u_s = -Kss⁻¹·Ksm·u_m; adding Ksmᵀ·donus gives the condensed
          // stiffness. kss must be solvable.
          donus = -kss.Solve(ksm);
          kmm += ksm.TransposeThisAndMultiply(donus);
        }
        // ters is M^-1/2 for the massed freedoms, which keeps the scaled problem symmetric.
        var ters = mi.Select(i => 1 / Math.Sqrt(mass[i])).ToArray();
        var a = M.Dense(mi.Length, mi.Length, (i, j) => kmm[i, j] * ters[i] * ters[j]);
        var evd = a.Evd(MathNet.Numerics.LinearAlgebra.Symmetricity.Symmetric);
        var modes = new List<Mode>();
        // Eigenvalues in ascending order, so the longest period comes first; Take keeps at most
        // maxModes.
        var order = Enumerable.Range(0, mi.Length).OrderBy(i => evd.EigenValues[i].Real).Take(maxModes);
        foreach (int c in order)
        {
          // φ = M^-1/2·y with y of unit length, so φᵀMφ = 1.
          var phim = MathNet.Numerics.LinearAlgebra.Vector<double>.Build.Dense(mi.Length, i => evd.EigenVectors[i, c] * ters[i]);
          var phi = new double[n];
          for (int i = 0; i < mi.Length; i++)
            phi[mi[i]] = phim[i];
          if (donus != null)
          {
            // Massless freedoms are recovered from the massed ones through the same condensation
            // matrix.
            var phis = donus * phim;
            for (int i = 0; i < si.Length; i++)
              phi[si[i]] = phis[i];
          }
          // Modes are named after the solve and numbered from 1, for example "Modal 1".
          var mode = new Mode(new LoadCase(solve.Name + " " + (modes.Count + 1)), solve) { DispMat = phi };
          mode.SetEigen(evd.EigenValues[c].Real);
          mode.CalcParticipation(mass, null, model);
          modes.Add(mode);
        }
        return modes;
      }
      public override string ToString()
      {
        return Name;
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
          Eigen = eigen;
          // For example, eigen 100 gives ω = 10, f ≈ 1.59 Hz and T ≈ 0.628 s.
          Frequency = Math.Sqrt(eigen) / (2 * Math.PI);
          Period = 1 / Frequency;
        }
        public override string ToString()
        {
          return LCase.Name + ": T = " + Period.ToStandardized() + " s";
        }
        /// <summary>
        /// Katılım çarpanları rn (X, Y, Z; kütleye göre birim modda φᵀ M r) ve etkin kütleler
        /// Fn = rn². influence verilirse X yerine o etki vektörü kullanılır.
        /// </summary>
        internal void CalcParticipation(double[] mass, double[] influence, FEModel model)
        {
          // Sums φ·m over the translations in X, Y and Z of every joint.
          rn = new double[3];
          foreach (var j in model.Joints)
            for (int d = 0; d < 3; d++)
              if (j.SerbNo[d] >= 0)
                rn[d] += DispMat[j.SerbNo[d]] * mass[j.SerbNo[d]];
          if (influence != null)
            rn[0] = DispMat.Select((x, i) => x * mass[i] * influence[i]).Sum();
          Fn = rn.Select(x => x * x).ToArray();
        }
        internal Genel.MatrixOper.Vector ToVector()
        {
          return new Genel.MatrixOper.Vector(DispMat);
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
