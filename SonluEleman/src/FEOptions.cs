/*
 * Holds one model's analysis settings: integration point counts and spacing, instability and
 * convergence limits, solver flags, and the Other block with solver and algorithm names, test
 * values and factors. SaveFrames lists FrameResultSaver entries. Each names a frame and the Gauss
 * points to record, where negative sentinels stand for the last and middle point, and can also
 * hold the corner fibers of the frame's first section. SolveRecorder links one solve to its
 * StepSave records; each step starts with FilePosition -1 and holds FrameRes results keyed by
 * frame. KuvvetAll fixes the order of the six force directions, which the s2k reader and writer
 * use to map release fields to flags.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using static SonluEleman.AnalizFonkPub;
using Genel;

namespace SonluEleman
{
    public partial class FEModel
    {
        /// <summary>
        /// Serializable together with the model. One instance may belong to both a parent and its
        /// sub-model, because the sub-model constructor shares it.
        /// </summary>
        [Serializable]
        public class FEOptions
        {
            /// <summary>
            /// Describes what to record for one frame: the frame itself, the Gauss points in
            /// GssPnts and, optionally, a set of fibers. FEOptions keeps these entries in
            /// SaveFrames.
            /// </summary>
            public class FrameResultSaver
            {
                /// <summary>
                /// Set by the constructor. It is typed as IFrame, so any kind of frame can be
                /// named.
                /// </summary>
                public IFrame Frame;

                /// <summary>
                /// Null unless the constructor was asked for corner fibers; in that case it is a
                /// list, which may be empty.
                /// </summary>
                internal List<SectFiber.Fiber> Fibers;

                /// <summary>
                /// A copy of the constructor's params array. Entries can be real indices or the
                /// GAUSS_PNT_LAST and GAUSS_PNT_MID sentinels.
                /// </summary>
                public List<int> GssPnts;
                /// <summary>
                /// The six end-force components in fixed order: axial force, two shears, torsion,
                /// then the two moments. Any index into this array depends on that order.
                /// </summary>
                public static Frame.CubYon[] KuvvetAll = new Frame.CubYon[6]
                {
                    SonluEleman.Frame.CubYon.F11_N,
                    SonluEleman.Frame.CubYon.F12_V2_KRS,
                    SonluEleman.Frame.CubYon.F13_V3,
                    SonluEleman.Frame.CubYon.M11_T,
                    SonluEleman.Frame.CubYon.M12_M2,
                    SonluEleman.Frame.CubYon.M13_M3_KRS
                };

                internal byte ozellik;

                /// <summary>
                /// Negative sentinel values stand for the last and the middle integration point;
                /// real Gauss point indices are never these values.
                /// </summary>
                public const int GAUSS_PNT_LAST = -1000;

                public const int GAUSS_PNT_MID = -1001;

                public FrameNonlin FrmNon
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return null;
                    }
                }

                public int SeciliFiberSa
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return 0;
                    }
                }

                public bool SaveForces
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return true;
                    }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set
                    {
                    }
                }

                /// <summary>
                /// When AutoAddSect0Corners is true, Frame.Section must not be null, because its
                /// fibers are read right away. Calling with no Gauss points gives an empty GssPnts.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public FrameResultSaver(IFrame Frame, bool AutoAddSect0Corners, params int[] GssPnts)
                {
                    this.Frame = Frame;
                    // The params array is copied into a new list, so later changes to the list do
                    // not affect the caller's array.
                    this.GssPnts = new(GssPnts);
                    // Fibers are filled only when AutoAddSect0Corners is set; otherwise the field
                    // stays null.
                    if (AutoAddSect0Corners)
                    {
                        // Only the corner fibers of the frame's first section are kept.
                        SectFiber.Fiber[] array = Frame.Section.Fibers(false, 0, 0);
                        List<SectFiber.Fiber> list = new();
                        // The loop runs from 0 to num inclusive. An empty fiber array gives num =
                        // -1, so there are no iterations and Fibers becomes an empty list rather
                        // than null.
                        int num = array.Length - 1;
                        // Checked arithmetic makes any integer overflow in the loop throw instead
                        // of wrapping silently.
                        checked
                        {
                            for (int i = 0; i <= num; i++)
                            {
                                if (array[i].IsCornerFiber)
                                    list.Add(array[i]);
                            }
                            // Assigned after the loop, so Fibers is either null or the finished
                            // list.
                            Fibers = list;
                        }
                    }
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public List<SectFiber.Fiber>[] SavedGssPntFibers(out SectFiber[] GssKes, out double[] RelYer)
                {
                    GssKes = null;
                    RelYer = null;
                    return null;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public static int GssPntUse(int GssPnt, FrameNonlin f)
                {
                    return 0;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public int GssPntUse(int GssPnt)
                {
                    return 0;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public bool AddFiber(IList<SectFiber.Fiber> fibers)
                {
                    return true;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public bool AutoAdd(FrameSection sect)
                {
                    return true;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public List<SectFiber.Fiber> SavedFibers(SectFiber.FiberMaterial FibMat)
                {
                    return null;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public override string ToString()
                {
                    return null;
                }

                /// <summary>
                /// Links one FESolver2.SolveX to the list of StepSave records produced for it.
                /// </summary>
                public class SolveRecorder
                {
                    public FESolver2.SolveX Solve;
                    /// <summary>
                    /// Starts empty in the constructor. Each entry is a StepSave with its own step
                    /// number and file position.
                    /// </summary>
                    public List<StepSave> Steps;

                    private List<FrameResultSaver> FullSave;

                    /// <summary>
                    /// This copy of the six force components must stay in the same order as
                    /// KuvvetAll.
                    /// </summary>
                    private static Frame.CubYon[] KuvvetYonleri = new Frame.CubYon[6]
                    {
                        SonluEleman.Frame.CubYon.F11_N,
                        SonluEleman.Frame.CubYon.F12_V2_KRS,
                        SonluEleman.Frame.CubYon.F13_V3,
                        SonluEleman.Frame.CubYon.M11_T,
                        SonluEleman.Frame.CubYon.M12_M2,
                        SonluEleman.Frame.CubYon.M13_M3_KRS
                    };

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public SolveRecorder(FESolver2.SolveX Solve)
                    {
                        this.Solve = Solve;
                        // A new recorder starts with an empty step list.
                        Steps = new();
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal void Reset()
                    {
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal void AddStep(FESolver2.LCaseRes lcase, FESolver2.SolveStepped.StepResult step)
                    {
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    private int FindRecord(FrameNonlin frame, int recordNo, out FrameResultSaver saver)
                    {
                        int num = 0;
                        saver = null;
                        return num;
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public Dictionary<SectFiber.Fiber, List<History>> FiberHistR(FrameNonlin frm, int recordNo)
                    {
                        return null;
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public List<Vec2f[]> EndForceHist(FrameNonlin frm)
                    {
                        return null;
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public void SaveFile(FESolver2 FeSolv)
                    {
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public void LoadFile(FESolver2 FeSolv, FESolver2.LCaseRes res)
                    {
                    }

                    /// <summary>
                    /// One sample of a fiber's state: Strain, Stress and EFib stored as float,
                    /// which keeps about seven significant digits, plus the load case result the
                    /// sample came from.
                    /// </summary>
                    public class History
                    {
                        public float Strain;

                        public float Stress;

                        public float EFib;

                        public FESolver2.LCaseRes LCase;

                        [MethodImpl(MethodImplOptions.NoInlining)]
                        public History()
                        {
                        }
                    }

                    /// <summary>
                    /// Results of one step: the per-frame results, the load case result, the step
                    /// number, and where the step sits in the results file.
                    /// </summary>
                    public class StepSave
                    {
                        /// <summary>
                        /// Keyed by frame reference, so a lookup needs the same IFrame instance
                        /// that was stored.
                        /// </summary>
                        public Dictionary<IFrame, FrameRes> FrameResult;
                        /// <summary>
                        /// The load case result this step belongs to; it is set by the constructor.
                        /// </summary>
                        public FESolver2.LCaseRes ResCase;

                        /// <summary>
                        /// -1 marks a step whose results have not yet been written to the file.
                        /// </summary>
                        internal const long NotAssigned = -1L;

                        /// <summary>
                        /// The constructor writes the literal -1L, which equals NotAssigned.
                        /// Changing one without the other would make new steps look as if they had
                        /// been saved.
                        /// </summary>
                        internal long FilePosition;

                        /// <summary>
                        /// Set once by the constructor.
                        /// </summary>
                        public int StepNo;

                        [MethodImpl(MethodImplOptions.NoInlining)]
                        public StepSave(int StepNo, FESolver2.LCaseRes ResCase)
                        {
                            // Every new step starts unassigned, so a file position is only valid
                            // after the step has been saved.
                            FilePosition = -1L;
                            this.StepNo = StepNo;
                            this.ResCase = ResCase;
                        }

                        [MethodImpl(MethodImplOptions.NoInlining)]
                        public void LoadResults(bool load, FESolver2 Solver, object ForLock = null)
                        {
                        }

                        [MethodImpl(MethodImplOptions.NoInlining)]
                        public FrameRes LoadFrameRes(FrameNonlin frm, FESolver2 Solver, ref int FrameFileOffset)
                        {
                            return null;
                        }

                        [MethodImpl(MethodImplOptions.NoInlining)]
                        internal void ResetSave(FESolver2 solver)
                        {
                        }

                        [MethodImpl(MethodImplOptions.NoInlining)]
                        public override string ToString()
                        {
                            return null;
                        }

                        [Serializable]
                        public class FrameRes
                        {
                            [MethodImpl(MethodImplOptions.NoInlining)]
                            public FrameRes(FrameResultSaver save)
                            {
                            }

                            [MethodImpl(MethodImplOptions.NoInlining)]
                            internal FrameRes(Stream Stream, FrameResultSaver sf)
                            {
                            }

                            [MethodImpl(MethodImplOptions.NoInlining)]
                            internal byte[] GetBytes()
                            {
                                return null;
                            }

                            [MethodImpl(MethodImplOptions.NoInlining)]
                            internal int GetSize()
                            {
                                return 0;
                            }

                            [MethodImpl(MethodImplOptions.NoInlining)]
                            internal static int CalcSize(FrameResultSaver saver)
                            {
                                return 0;
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Further analysis settings reached through FEOptions.OT: numeric factors, the solver
            /// and algorithm names, convergence test values, and boolean switches.
            /// </summary>
            public class Other
            {
                public double PlasHngWdth;
                public double FibWdth4Sect;
                public double KirI3Carp;
                public double KolI2I3Carp;
                public double BetonDayCarp;
                public double CelikDayCarp;
                public double MinimumJointMass;
                public int ConcMat;
                public byte DiyaframAta;
                /// <summary>
                /// These algorithm names are kept as plain strings in Algorithm, so the spelling
                /// matters wherever they are compared or written out.
                /// </summary>
                public const string AlgLinear = "Linear";
                public const string AlgNewton = "Newton";
                public const string AlgModifiedNewton = "ModifiedNewton";
                public string Solver;
                /// <summary>
                /// A plain string, so a misspelling is not caught by the compiler; use the Alg
                /// constants above when setting it.
                /// </summary>
                public string Algorithm;
                public double Test_NormDispIncr;
                public double Test_NormDispIncrFAIL;
                public int Test_Step;
                public int Test_StepFAIL;
                private ulong _bools;

                public static string[] Solvers
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return null;
                    }
                }

                public static string[] Algorithms
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return null;
                    }
                }

                public bool PlastikMafsalKiris
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return true;
                    }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set
                    {
                    }
                }

                public bool AcikNoktaBirlestir
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return true;
                    }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set
                    {
                    }
                }

                public bool AdimCozmeyeZorla
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return true;
                    }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set
                    {
                    }
                }

                public bool OseesEkNoktaDiyafEkle
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return true;
                    }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set
                    {
                    }
                }

                public bool StrainHard
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return true;
                    }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set
                    {
                    }
                }

                public bool AddSprngAllJnts
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return true;
                    }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set
                    {
                    }
                }

                public bool KesitBirlestir
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return true;
                    }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set
                    {
                    }
                }

                public bool ElemForceCont
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return true;
                    }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set
                    {
                    }
                }

                public bool BeamDenseMesh
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return true;
                    }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set
                    {
                    }
                }

                public bool PDelta
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return true;
                    }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set
                    {
                    }
                }

                public bool Confined
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return true;
                    }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set
                    {
                    }
                }

                public bool DegiskenKesitElemanBol
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return true;
                    }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set
                    {
                    }
                }

                public bool KeepTCLFiles
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return true;
                    }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set
                    {
                    }
                }

                /// <summary>
                /// Internal, so only this assembly can create an Other; FEOptions does not create
                /// one itself.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal Other()
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal object[] ToRow()
                {
                    return null;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal void ReadRow(S2KResults.Table table)
                {
                }
            }

            /// <summary>
            /// There is no initializer and the FEOptions constructor is empty, so OT starts null.
            /// Code that reads it needs an Other to have been assigned first.
            /// </summary>
            public Other OT;

            /// <summary>
            /// The minimum and maximum integration point counts both default to 5, so by default
            /// every member gets 5 points.
            /// </summary>
            public int MinIntgPoints = 5;

            public int MaxIntgPoints = 5;

            /// <summary>
            /// Starts at 0, because it has no initializer.
            /// </summary>
            public int MaxModeNum;
            /// <summary>
            /// Starts at 0, because it has no initializer.
            /// </summary>
            public int NewtonRobsMaxIterSa;
            /// <summary>
            /// Off by default.
            /// </summary>
            public bool TestAnalizi;

            /// <summary>
            /// Default numeric thresholds for integration point spacing, unstable displacement,
            /// unstable strain and Newton–Raphson error are set here.
            /// </summary>
            public double MaxDistIntPnts = 4.0;

            public double UnstableDisp = 0.1;

            /// <summary>
            /// Null by default; any text stored here is kept as it is.
            /// </summary>
            public string RayleigAlfBetOwr;

            public bool DisableDoEvents;

            public bool EnableShearArea;

            public bool MultiThread;

            /// <summary>
            /// Gauss–Lobatto integration is on by default.
            /// </summary>
            public bool GaussLobatto = true;

            public bool DrawMatrix;

            public bool SaveCondansationMatrice;

            public byte SystemRigidityOnly;

            public bool UseExternalSolver;

            public bool SaveResultsDisabled;

            /// <summary>
            /// The default matrix optimisation level is Strong.
            /// </summary>
            public JointOptimiser.OptimizationLevel MatrixOptimLevel = JointOptimiser.OptimizationLevel.Strong;

            public byte UseMembMass;

            public double InstableStrain = 0.05;

            public double NewtonRobsError = 0.0001;

            public bool NonlinMtoNIptal;

            public AnalTimeHistBase.NonlinRijitlikSonum NonlinSonumKabul;

            private double _damp;

            private const string ProcessorCount = "ProcessorCount";

            /// <summary>
            /// Each FEOptions object has its own list. Models that share an FEOptions through the
            /// sub-model constructor therefore share this list as well.
            /// </summary>
            public List<FrameResultSaver> SaveFrames = new();

            public double DampingRatio
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return 0.0;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }

            /// <summary>
            /// All defaults come from the field initializers above; OT is not created here.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public FEOptions()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public FrameResultSaver FindSaveFrame(FrameNonlin frm)
            {
                return null;
            }

            public static float FreeRamRatio
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return 0f;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void SetProcessCount(int newval)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static int GetProcessCount(bool ForAnalyse)
            {
                return 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static int CalcProcessCount(bool forAnalyse)
            {
                return 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public int SelectIntegrationPointNum(double LFrm)
            {
                return 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SaveFramesAuto(FEModel Model, bool GenGaussPnts)
            {
            }
        }
    }
}
