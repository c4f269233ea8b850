/*
 * Holds a structural finite element model and the methods that grow it. Joints, frames, shells and
 * springs are created here and added to the model's collections, and each gets a generated name
 * from a per-model counter. Materials and sections are built here from caller-supplied names.
 * Coordinate-based overloads go through AddJoint with CheckPrev, which reuses a joint found within
 * MinimumDistanceBetweenJoints, so members that meet at a point share one joint. The Joint-based
 * AddFrame, AddFrame2 and AddShell overloads then build the element. RunAnal replaces Results with
 * a new ReadRes, constructs an FESolver2 and reports success through Results.Basarili, while
 * SaveS2k and ReadS2k hand the file work to S2KResults. The cl helpers choose Turkish or English
 * text for messages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Genel;
using nDocument;

namespace SonluEleman
{
    [Serializable]
    public partial class FEModel
    {
        /// <summary>
        /// These constant names are used as keys and folder names for saved settings; changing them
        /// orphans anything already stored under the old values.
        /// </summary>
        private const string TempFeSaveName = "FE_tmp_fl";
        public const string SaveSettingDir = "feAyarAvc";
        public const string SaveSettingSubDir = "Ayarlar";
        public const string SaveSettingLastS2kSelectedDir = "SaveSettingLastS2kSelectedDir";

        public const string SaveSettingLastS2kSelectedDirSecNo = "SaveSettingLastS2kSelectedDirSecNo";
        internal FESolver solve;
        /// <summary>
        /// Each model gets its own instance from this initializer, but the sub-model constructor
        /// replaces it with its parent's instance. Parent and sub-model then share one FEOptions,
        /// including its SaveFrames list, and a change made through either is seen by both.
        /// </summary>
        public FEOptions Options = new FEOptions();

        /// <summary>
        /// Optional hook that S2KResults.SaveFile calls after the standard tables and before the
        /// closing END TABLE DATA line. When it is null, nothing extra is written.
        /// </summary>
        public S2KResults.SaveTabled AddToSave;

        public DesignInformation Design = new DesignInformation();

        internal static byte MemberVers = 6;

        /// <summary>
        /// Replaced by a new ReadRes at construction and at the start of RunAnal and RunAnal2. A
        /// reference taken before a run keeps the old results, and each new run starts with no
        /// stored exception.
        /// </summary>
        public ReadRes Results;
        /// <summary>
        /// Set by RunAnal and RunAnal2. If the FESolver2 constructor throws inside RunAnal, the
        /// assignment never happens and the solver from the previous run stays here.
        /// </summary>
        public FESolver2 Solver2;
        public Restraint Tutulu = new Restraint();

        /// <summary>
        /// ToString returns this value when it is not null, and the save dialog proposes its
        /// file-name part.
        /// </summary>
        public string FileName;
        private const string AdditionalFileDir = "AnalFiles\\";

        public object Tag;
        private EventHandler indirgemeBaslaHandler;

        public delegate void AnalizIlerleme(string Bilgi);

        public event EventHandler IndirgemeBasla
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
            }
        }

        public delegate void YuzdeIlerle(string Bilgi, int Yuzde);
        private AnalizIlerleme analizSurecHandler;
        public event AnalizIlerleme AnalizSurec
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
            }
        }

        private YuzdeIlerle yuzdeIlerHandler;
        public event YuzdeIlerle YuzdeIler
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
            }
        }

        private SubSolve EndSubSolve;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddEndSubSolve(SubSolve value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RemoveEndSubSolve(SubSolve value)
        {
        }

        public bool IsSubStruct
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Used as the matching radius by the FindJoint overloads that take no explicit tolerance,
        /// and therefore by every AddJoint call with CheckPrev. The backing field starts at 0. In
        /// that case FindJoint's floor of 1e-18 on the squared radius still merges points closer
        /// than 1e-9.
        /// </summary>
        public double MinimumDistanceBetweenJoints
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return minimumdistancebetweenjoints;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                minimumdistancebetweenjoints = value;
                // Keeps the squared value in step with the distance: setting 0.01 stores 0.0001.
                // Set the distance only through this property so that the two fields stay in
                // agreement.
                mindistsqr = value * value;
            }
        }

        /// <summary>
        /// Holds the first argument of the sub-model constructors; it stays null for models made by
        /// the other constructors.
        /// </summary>
        public FEModel TopSuper;
        /// <summary>
        /// Each instance gets a fresh Guid when it is constructed, so two models built from the
        /// same data still compare as distinct.
        /// </summary>
        public Guid Guid = System.Guid.NewGuid();
        public object GraphicProperties;

        /// <summary>
        /// Frame and joint name counters start at 1, while the shell, solid, design-info and spring
        /// counters start at 0.
        /// </summary>
        public uint DefNameFrame = 1;
        /// <summary>
        /// Post-incremented when used, so the first generated joint is named "1" and the counter
        /// then reads 2.
        /// </summary>
        public uint DefNameJoint = 1;
        /// <summary>
        /// Pre-incremented by AddShell, so the first generated shell is "S1" even though the
        /// counter starts at 0. Triangles and quadrilaterals draw from this one counter.
        /// </summary>
        public uint DefNameShell;
        public uint DefNameSolid;
        public uint DefNameDesInfo;
        public uint DefNameJJSpring;
        public uint DefFiberId = 1;
        /// <summary>
        /// Shared by every FEModel instance in the process, so the counter keeps running across
        /// models rather than restarting for each one.
        /// </summary>
        private static int DefNameModel = 1;
        /// <summary>
        /// Copied from the static DefNameModel in the constructor. When FileName is null, ToString
        /// shows it as, for example, "FEModel3".
        /// </summary>
        private int ModelName;

        /// <summary>
        /// True only while RunAnal builds the solver. The finally block clears it even when the
        /// solver throws. RunAnal2 does not touch it.
        /// </summary>
        public bool Running;
        private double mindistsqr;
        private double minimumdistancebetweenjoints;

        public EditModel Edit;

        /// <summary>
        /// The static counter is read and then incremented, so the first model gets ModelName 1 and
        /// the next gets 2. Results and Edit are bound to this instance before it is stored in
        /// CurModel. S2KResults also creates models when none is passed in, so the last model
        /// constructed anywhere becomes CurModel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FEModel()
        {
            ModelName = DefNameModel++;
            Results = new ReadRes(this);
            Edit = new EditModel(this);
            CurModel = this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FEModel(bool SaveResultsDisabled) : this()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FEModel(object GraphicProperties) : this()
        {
            this.GraphicProperties = GraphicProperties;
        }

        /// <summary>
        /// Options is shared, not copied: the sub-model holds the same FEOptions object as
        /// BirUstYapi, and the one made by the field initializer is dropped. BirUstYapi must not be
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FEModel(FEModel EnUstYapi, FEModel BirUstYapi) : this()
        {
            TopSuper = EnUstYapi;
            Options = BirUstYapi.Options;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FEModel(FEModel EnUstYapi, FEModel BirUstYapi, params Joint[] OrtakNoktalar) : this(EnUstYapi, BirUstYapi)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FEModel(FEModel EnUstYapi, FEModel BirUstYapi, params int[] OrtakNoktalar) : this(EnUstYapi, BirUstYapi)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool RunAnal(bool LoadCaseResultsAfterAnalysis)
        {
            // Tanımlı analizler sırayla çözülür; hata Results.RunExcept'e yazılır.
            Results = new ReadRes(this);
            // Set after the fresh Results has been created; the finally block below clears it
            // again.
            Running = true;
            try
            {
                // A true argument selects SolveOpt.None and false selects DoNotSaveS2k. The solver
                // is only constructed here, so an exception from its constructor is the run
                // failure caught below.
                Solver2 = new FESolver2(this, AutoFile: false, LoadCaseResultsAfterAnalysis ? FESolver2.SolveOpt.None : FESolver2.SolveOpt.DoNotSaveS2k);
            }
            catch (Exception ex)
            {
                // The exception is kept instead of rethrown. RunAnal therefore reports failure
                // through its return value and Results.RunExcept rather than by throwing.
                Results.RunExcept = ex;
            }
            finally
            {
                Running = false;
            }
            // Results was replaced at the start of this call, so this is false whenever an
            // exception was caught above and is not affected by earlier runs.
            return Results.Basarili;
        }

        /// <summary>
        /// Same as RunAnal(true), so load case results use SolveOpt.None.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool RunAnal()
        {
            return RunAnal(true);
        }

        /// <summary>
        /// Unlike RunAnal, exceptions from the FESolver2 constructor reach the caller, Running is
        /// not set, and the solver is returned as well as stored in Solver2. Results is still
        /// replaced first, so a failed call leaves fresh results next to the previous Solver2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FESolver2 RunAnal2(Stream stream, FESolver2.SolveOpt opt = FESolver2.SolveOpt.None)
        {
            Results = new ReadRes(this);
            Solver2 = new FESolver2(this, stream, opt);
            return Solver2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AssignSection(FEModel model, FrameSection section)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ReleaseSection(FEModel model, FrameSection section)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object Test(DocBase doc)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ClearTemp(string TempPath, string WorkDir)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddWarning(object obj, string tag)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddWarning(object obj, string tag, string detail)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CallYuzdeIler(string Bilgi, int Yuzde)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void FilterLoadCases(double[,] loads, List<LoadCase> loadCases)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void StopExecution()
        {
        }

        /// <summary>
        /// Shows a save dialog for .s2k files. It starts in PreferredDir, or in
        /// S2KResults.LastFileDir when PreferredDir is empty. Cancelling returns false without
        /// writing, because &amp;&amp; skips SaveS2k(string) unless the dialog returned OK. The
        /// dialog is disposed when the using block ends.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SaveS2k(Form Owner, string PreferredDir = "")
        {
            // Path.GetFileName keeps only the name part: a FileName of work\frame.s2k proposes
            // frame.s2k. A null FileName becomes an empty string, so no name is proposed.
            using (var dlg = new SaveFileDialog { Filter = "SAP2000 (*.s2k)|*.s2k", InitialDirectory = PreferredDir == "" ? S2KResults.LastFileDir : PreferredDir, FileName = Path.GetFileName(FileName ?? "") })
                return dlg.ShowDialog(Owner) == DialogResult.OK && SaveS2k(dlg.FileName);
        }

        /// <summary>
        /// S2KResults.SaveFile returns true after writing and catches nothing, so file errors
        /// surface here as exceptions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SaveS2k(string FileName)
        {
            return S2KResults.SaveFile(FileName, this);
        }

        /// <summary>
        /// Passes a null model, so S2KResults builds and fills a new FEModel, which is available
        /// through MODEL. Returns null on cancel. Read errors do not throw; they leave Success
        /// false and add a warning, so callers should check both.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static S2KResults ReadS2k(Form Owner = null, S2KResults.Options opt = S2KResults.Options.None)
        {
            using (var dlg = new OpenFileDialog { Filter = "SAP2000 (*.s2k)|*.s2k", InitialDirectory = S2KResults.LastFileDir })
                return dlg.ShowDialog(Owner) == DialogResult.OK ? new S2KResults(dlg.FileName, null, opt) : null;
        }

        /// <summary>
        /// Loads into this model, so the file's joints, frames and other objects are added to
        /// whatever the model already holds. Options default to None.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public S2KResults ReadS2k(string FileName)
        {
            return new S2KResults(FileName, this);
        }

        /// <summary>
        /// Returns tr when GnlSet.Quavivel equals eQuavivel.TR and en otherwise; every message
        /// built through cl in these classes picks its language this way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string cl(string tr, string en)
        {
            return GnlSet.Quavivel == eQuavivel.TR ? tr : en;
        }

        /// <summary>
        /// The chosen text is used as a composite format string: cl("{0} çubuk", "{0} frames", 3)
        /// gives "3 frames" in English mode. A literal brace in either text must be doubled, or
        /// string.Format throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string cl(string tr, string en, object v)
        {
            return string.Format(cl(tr, en), v);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string cl(string tr, string en, object v, object v0)
        {
            return string.Format(cl(tr, en), v, v0);
        }

        /// <summary>
        /// Nonlinear frames are also Frame objects, so OfType&lt;Frame&gt; alone would include them
        /// and they must be filtered out. Together with FrameNonlin() this splits the Frame
        /// entries. IFrame entries of other types appear in neither array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Frame[] FrameLin()
        {
            return Frames.OfType<Frame>().Where(x => x is not SonluEleman.FrameNonlin).ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrameNonlin[] FrameNonlin()
        {
            return Frames.OfType<FrameNonlin>().ToArray();
        }

        internal string WorkDir
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CleanShells()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CopySettings(FEModel target, FEModel source)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResetModel()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FEModel NewModel()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResetModel(bool full)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<FEModel> AllModels()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddJoint(IList<Vec3> Locs, bool CheckPrev)
        {
            // Adds the locations one by one in list order with the same CheckPrev flag, so an
            // earlier location in the list can be matched by a later one. An empty list adds
            // nothing.
            foreach (Vec3 Loc in Locs)
            {
                AddJoint(Loc, CheckPrev);
            }
        }

        /// <summary>
        /// A match is the first joint in list order within MinimumDistanceBetweenJoints, not the
        /// nearest one. The name counter moves only when a joint is created. With DefNameJoint at
        /// 5, a reused location leaves it at 5, while a new joint is named "5" and leaves the
        /// counter at 6.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Joint AddJoint(Vec3 Loc, bool CheckPrev)
        {
            // CheckPrev ile aynı yerdeki düğüm yeniden kullanılır.
            Joint j = CheckPrev ? FindJoint(Loc) : null;
            if (j != null)
                return j;
            j = new Joint(Loc) { Name = (DefNameJoint++).ToString() };
            Joints.Add(j);
            return j;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Joint AddJoint(double X, double Y, double Z, bool CheckPrev)
        {
            // Packs the coordinates into a Vec3 so every joint-creation path goes through the one
            // Vec3 overload.
            return AddJoint(new Vec3(X, Y, Z), CheckPrev);
        }

        /// <summary>
        /// Exact, case-sensitive comparison that returns the first joint with the name, or null. If
        /// two joints share a name, only the first in the list can be found.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Joint FindJoint(string Name)
        {
            return Joints.Find(x => x.Name == Name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Joint FindJoint(Vec3 P)
        {
            // Uses the model's stored minimum joint spacing as the matching tolerance, so the
            // position-only lookups agree with the spacing setting.
            return FindJoint(P.X, P.Y, P.Z, minimumdistancebetweenjoints);
        }

        /// <summary>
        /// Uses the same stored spacing as the Vec3 overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Joint FindJoint(double X, double Y, double Z)
        {
            return FindJoint(X, Y, Z, minimumdistancebetweenjoints);
        }

        /// <summary>
        /// Compares squared distances against tol squared, so no square root is taken. With tol
        /// 0.005 the limit is 2.5e-5: a joint 0.003 away along one axis matches (9e-6), and one
        /// 0.006 away does not (3.6e-5). The scan is linear over Joints and stops at the first hit
        /// in list order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Joint FindJoint(double X, double Y, double Z, double tol)
        {
            // Because of the 1e-18 floor, a tolerance of 0 still matches points within 1e-9 of
            // each other instead of requiring identical coordinates.
            double tolsqr = Math.Max(tol * tol, 1e-18);
            return Joints.Find(j => (j.X - X) * (j.X - X) + (j.Y - Y) * (j.Y - Y) + (j.Z - Z) * (j.Z - Z) <= tolsqr);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Joint.Diyaf FindDiyaf(string Name, bool YoksaEkle = false)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AnalDeprem.Spectrum FindSpect(string Name)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Frame AddFrame(int ContFrom, double X2, double Y2, double Z2)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Frame AddFrame(double X1, double Y1, double Z1, double X2, double Y2, double Z2, int SecNo)
        {
            // Both end joints are created with CheckPrev set, so a member that ends on an existing
            // location reuses that joint instead of adding a second one there.
            return (Frame)AddFrame(AddJoint(X1, Y1, Z1, CheckPrev: true), AddJoint(X2, Y2, Z2, CheckPrev: true), SecNo);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Frame AddFrame(Vec2 J1, Vec2 J2, int SecNo)
        {
            // A 2D member is placed at Z = 0.
            return (Frame)AddFrame(AddJoint(J1.X, J1.Y, 0.0, CheckPrev: true), AddJoint(J2.X, J2.Y, 0.0, CheckPrev: true), SecNo);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Frame AddFrame(double X1, double Y1, double Z1, double dZ, FrameSection Section)
        {
            // Builds a vertical member that rises dZ from the base point. For example, Z1 = 3.0
            // and dZ = 3.2 give a top joint at Z = 6.2 with the same X and Y. A dZ of 0 puts both
            // ends at the same point, which the joint overload then rejects.
            double z = Z1 + dZ;
            return (Frame)AddFrame(AddJoint(X1, Y1, Z1, CheckPrev: true), AddJoint(X1, Y1, z, CheckPrev: true), Section);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Frame AddFrame(double X1, double Y1, double X2, double Y2, double Z, FrameSection Section)
        {
            // Both ends share the same Z, so this overload only makes horizontal members.
            return (Frame)AddFrame(AddJoint(X1, Y1, Z, CheckPrev: true), AddJoint(X2, Y2, Z, CheckPrev: true), Section);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Frame AddFrame(double X1, double Y1, double Z1, double X2, double Y2, double Z2, FrameSection Section)
        {
            return (Frame)AddFrame(AddJoint(X1, Y1, Z1, CheckPrev: true), AddJoint(X2, Y2, Z2, CheckPrev: true), Section);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Frame AddFrame(Vec3 J1, Vec3 J2, FrameSection Section)
        {
            return (Frame)AddFrame(AddJoint(J1.X, J1.Y, J1.Z, CheckPrev: true), AddJoint(J2.X, J2.Y, J2.Z, CheckPrev: true), Section);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Frame AddFrame(Joint J1, Joint J2, int SecNo)
        {
            return null;
        }

        /// <summary>
        /// The counter advances only after the check, so a rejected pair uses up no name; the first
        /// frame is named "1". Section may be null, as when the s2k reader creates frames before it
        /// assigns sections. Model is set so that the frame refers back to this model.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Frame AddFrame(Joint J1, Joint J2, FrameSection Section)
        {
            // Two identical end joints would make a zero-length member, so this is rejected before
            // anything is built. The message includes coordinates so the user can find the point
            // in the geometry.
            if (J1 == J2)
            {
                throw new Exception(cl("Noktalar aynı lütfen geometrinin hatalı girilmemiş olduğundan emin olunuz. X=" + J1.X + ", Y=" + J2.Y + ", Z=" + J1.Z, "Joints are Same with  X=" + J1.X + ", Y=" + J2.Y + ", Z=" + J1.Z));
            }
            var frame = new Frame((DefNameFrame++).ToString(), J1, J2, Section) { Model = this };
            Frames.Add(frame);
            return frame;
        }

        /// <summary>
        /// Same vertical geometry as the AddFrame overload that takes dZ, but the member is a
        /// FrameNonlin: a base at Z = 3 with dZ = 3 gives a top joint at Z = 6.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrameNonlin AddFrame2(double X1, double Y1, double Z1, double dZ, FrameSection Section)
        {
            double z = Z1 + dZ;
            return AddFrame2(AddJoint(X1, Y1, Z1, CheckPrev: true), AddJoint(X1, Y1, z, CheckPrev: true), Section);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrameNonlin AddFrame2(double X1, double Y1, double X2, double Y2, double Z, FrameSection Section)
        {
            return AddFrame2(AddJoint(X1, Y1, Z, CheckPrev: true), AddJoint(X2, Y2, Z, CheckPrev: true), Section);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrameNonlin AddFrame2(Vec3 p0, Vec3 p1, FrameSection Section)
        {
            return AddFrame2(AddJoint(p0, CheckPrev: true), AddJoint(p1, CheckPrev: true), Section);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrameNonlin AddFrame2(double X1, double Y1, double Z1, double X2, double Y2, double Z2, FrameSection Section)
        {
            return AddFrame2(AddJoint(X1, Y1, Z1, CheckPrev: true), AddJoint(X2, Y2, Z2, CheckPrev: true), Section);
        }

        /// <summary>
        /// AddFrame and AddFrame2 take names from the one DefNameFrame counter. A linear frame "1"
        /// followed by a nonlinear one gives "2", so generated names do not repeat across the two
        /// kinds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrameNonlin AddFrame2(Joint J1, Joint J2, FrameSection Section)
        {
            // The nonlinear member path applies the same zero-length check as AddFrame.
            if (J1 == J2)
            {
                throw new Exception(cl("Noktalar aynı lütfen geometrinin hatalı girilmemiş olduğundan emin olunuz. X=" + J1.X + ", Y=" + J2.Y + ", Z=" + J1.Z, "Joints are Same with  X=" + J1.X + ", Y=" + J2.Y + ", Z=" + J1.Z));
            }
            var frame = new FrameNonlin((DefNameFrame++).ToString(), J1, J2, Section) { Model = this };
            Frames.Add(frame);
            return frame;
        }

        /// <summary>
        /// The spring is stored on the joint's own Springs list, not in a model-wide list, and that
        /// is where the Tcl and s2k writers look for it. Its name counts the joint's springs: the
        /// third spring on joint 12 is named Y12_3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Spring AddSpring(Joint J, double[] YaySbt)
        {
            var spr = new Spring(J, YaySbt) { Name = "Y" + J.Name + "_" + (J.Springs.Count + 1) };
            J.Springs.Add(spr);
            return spr;
        }

        /// <summary>
        /// Two-joint springs go into the model-wide Springs2Jnt list. They are named Y1, Y2 and so
        /// on from that list's count, with the three stiffnesses in kx, ky, kz order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Spring2Jnt AddSpring(Joint Jnt1, Joint Jnt2, double kx, double ky, double kz)
        {
            var spr = new Spring2Jnt(Jnt1, Jnt2, new[] { kx, ky, kz }) { Name = "Y" + (Springs2Jnt.Count + 1) };
            Springs2Jnt.Add(spr);
            return spr;
        }

        /// <summary>
        /// Exact name match over all IFrame entries; returns the first match, or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IFrame FindFrame(string Name)
        {
            return Frames.Find(x => x.Name == Name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DesignBase FindFrameDesInf(string Name)
        {
            return null;
        }

        /// <summary>
        /// The shell's name comes from the pre-incremented counter and is also its key in Shells,
        /// so the first shell is stored under "S1". The s2k reader stores shells under their file
        /// names through the same indexer without moving the counter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Shell3 AddShell(Joint J0, Joint J1, Joint J2, ShellSect Section)
        {
            var shell = new Shell3("S" + ++DefNameShell, Section, J0, J1, J2);
            Shells[shell.Name] = shell;
            return shell;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Shell3 AddShell(Vec3 p0, Vec3 p1, Vec3 p2, ShellSect Section)
        {
            // The three corners are created or reused in argument order, and AddShell keeps that
            // corner order.
            Joint j = AddJoint(p0.X, p0.Y, p0.Z, CheckPrev: true);
            Joint j2 = AddJoint(p1.X, p1.Y, p1.Z, CheckPrev: true);
            Joint j3 = AddJoint(p2.X, p2.Y, p2.Z, CheckPrev: true);
            return AddShell(j, j2, j3, Section);
        }

        /// <summary>
        /// Corners are created or reused in argument order, the same path the Vec3 overload takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Shell3 AddShell(double X1, double Y1, double Z1, double X2, double Y2, double Z2, double X3, double Y3, double Z3, ShellSect Section)
        {
            return AddShell(AddJoint(X1, Y1, Z1, CheckPrev: true), AddJoint(X2, Y2, Z2, CheckPrev: true), AddJoint(X3, Y3, Z3, CheckPrev: true), Section);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Shell4 AddShell(Vec3 J0, Vec3 J1, Vec3 J2, Vec3 J3, ShellSect Section)
        {
            return AddShell(AddJoint(J0.X, J0.Y, J0.Z, CheckPrev: true), AddJoint(J1.X, J1.Y, J1.Z, CheckPrev: true), AddJoint(J2.X, J2.Y, J2.Z, CheckPrev: true), AddJoint(J3.X, J3.Y, J3.Z, CheckPrev: true), Section);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Shell4 AddShell(double X1, double Y1, double Z1, double X2, double Y2, double Z2, double X3, double Y3, double Z3, double X4, double Y4, double Z4, ShellSect Section)
        {
            return AddShell(AddJoint(X1, Y1, Z1, CheckPrev: true), AddJoint(X2, Y2, Z2, CheckPrev: true), AddJoint(X3, Y3, Z3, CheckPrev: true), AddJoint(X4, Y4, Z4, CheckPrev: true), Section);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Shell4 AddShell(double X1, double Y1, double X2, double Y2, double Z1, double Z2, ShellSect Section)
        {
            // The corners go around the rectangle in the order (X1,Y1), (X2,Y1), (X2,Y2), (X1,Y2).
            // Z1 is used at the X1 edge and Z2 at the X2 edge, so the panel slopes along X. For
            // example, X1 = 0, X2 = 5, Z1 = 0 and Z2 = 1 lift the X = 5 edge by 1.
            return AddShell(AddJoint(X1, Y1, Z1, CheckPrev: true), AddJoint(X2, Y1, Z2, CheckPrev: true), AddJoint(X2, Y2, Z2, CheckPrev: true), AddJoint(X1, Y2, Z1, CheckPrev: true), Section);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Shell4 AddShell(double X1, double Y1, double X2, double Y2, double Z, ShellSect Section)
        {
            // Passing the same Z for both edges gives a flat horizontal panel.
            return AddShell(X1, Y1, X2, Y2, Z, Z, Section);
        }

        /// <summary>
        /// Unlike the frame builders, this makes no check for repeated corner joints. Triangles and
        /// quadrilaterals share the counter, so a triangle "S1" followed by this call gives "S2".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Shell4 AddShell(Joint J0, Joint J1, Joint J2, Joint J3, ShellSect Section)
        {
        	var shell = new Shell4("S" + ++DefNameShell, Section, J0, J1, J2, J3);
        	Shells[shell.Name] = shell;
        	return shell;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AddShell(List<Joint> Ken03, List<Joint> Ken01, List<Joint> Ken12, List<Joint> Ken32, Vec3 Pozitif01, Vec3 Pozitif03, ShellSect Section)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Shell FindShell(string Name)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Solid AddSolid(double x0, double y0, double z0, double dx, double dy, double dz, Material Material)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Solid AddSolid(double x0, double y0, double z0, double x1, double y1, double z1, double x2, double y2, double z2, double x3, double y3, double z3, double x4, double y4, double z4, double x5, double y5, double z5, double x6, double y6, double z6, double x7, double y7, double z7, Material Material)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Solid AddSolid(Joint j0, Joint j1, Joint j2, Joint j3, Joint j4, Joint j5, Joint j6, Joint j7, Material Material)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Solid FindSolid(string Name)
        {
            return null;
        }

        /// <summary>
        /// No check is made for an existing name, and FindMat returns the first match, so a second
        /// material with the same name cannot be found by name. The s2k reader calls FindMat before
        /// adding.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MaterialCON AddMaterial(string Name, double E, double v)
        {
            var mat = new MaterialCON(Name, E, v) { Model = this };
            Materials.Add(mat);
            return mat;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MaterialSTL AddMaterial(string Name, MaterialSTL.DonatiSinif DS)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MaterialCON AddMaterial(string Name, MaterialCON.AnaMalzSinif BS)
        {
            return null;
        }

        /// <summary>
        /// Exact name comparison; returns the first match, or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Material FindMat(string Name)
        {
            return Materials.Find(x => x.Name == Name);
        }

        /// <summary>
        /// The section is returned but not stored in any model list. FindFrameSec finds it only
        /// once a frame in Frames uses it. The s2k reader passes TorsConst as i1, I22 as i2 and I33
        /// as i3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SectGen AddFrameSec(string Name, double a, double i1, double i2, double i3, Material Material)
        {
            // The section is built directly from the given area, inertia values and material.
            SectGen result = new SectGen(Name, a, i1, i2, i3, Material);
            return result;
        }

        /// <summary>
        /// As with the other builders, the section is not registered in the model; it becomes
        /// findable by name only through a frame that uses it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SectPoli AddFrameSec(string Name, IList<Vec2> Kesit, double i1, double ShearArea2, double ShearArea3, Material Material)
        {
            SectPoli sectPoli = new SectPoli(Name, Material);
            // The polygon is applied first, then the two shear areas.
            sectPoli.SetPoints(Kesit);
            sectPoli.As2 = ShearArea2;
            sectPoli.As3 = ShearArea3;
            return sectPoli;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SectRect AddFrameSec(string Name, double b, double h, Material Material)
        {
            // The method takes its arguments as (b, h), but the SectRect constructor takes them as
            // (h, b). Keep this swap in mind when changing either signature.
            SectRect sectRect = new SectRect(Name, h, b, Material);
            return sectRect;
        }

        /// <summary>
        /// D is passed straight to SectCirc, and nothing is added to the model.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SectCirc AddFrameSec(string Name, double D, Material Material)
        {
            SectCirc sectCirc = new SectCirc(Name, D, Material);
            return sectCirc;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrameSection AddFrameSec(FrameSection Section)
        {
            return Section;
        }

        /// <summary>
        /// The type and name go to the constructor, and the material is set before SetParam checks
        /// the parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrameSection AddFrameSec(string Name, FrameSection.Type Type, Material Material, params double[] p)
        {
            FrameSection frameSection = new FrameSection(Type, Name);
            frameSection.Material = Material;
            // If the parameters do not fit the chosen section type, the half-built section is
            // disposed and null is returned. Callers must check for null.
            if (!frameSection.SetParam(p))
            {
                frameSection.Dispose();
                return null;
            }
            return frameSection;
        }

        /// <summary>
        /// A section that no Frame uses cannot be found, and frames with a null section are skipped
        /// by the ?. check. Nonlinear frames are searched too, since they are Frame objects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrameSection FindFrameSec(string Name)
        {
        	// Kesitler çubuklarında tutulur.
        	return Frames.OfType<Frame>().Select(f => f.Section).FirstOrDefault(x => x?.Name == Name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrameSection FindFrameSec(double b, double h, double db, double dh, Material m)
        {
            return null;
        }

        /// <summary>
        /// Only SectRect sections used by frames are searched. b and h are cast to float and
        /// compared exactly, so an argument of 0.3 matches a stored 0.3f. The material must be the
        /// same object, compared with ==.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrameSection FindFrameSec(double b, double h, Material m)
        {
        	return Frames.OfType<Frame>().Select(f => f.Section).OfType<SectRect>().FirstOrDefault(x => x.b == (float)b && x.h == (float)h && x.Material == m);
        }

        /// <summary>
        /// If the model has no materials, FirstOrDefault yields null and the section gets no
        /// material.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShellSect AddShellSec(string Name, double h)
        {
        	// Malzemesi verilmeyen kabuk kesiti modelin ilk malzemesini alır.
        	return AddShellSec(Name, h, Materials.FirstOrDefault());
        }

        /// <summary>
        /// The argument order changes here, because the constructor takes the material before the
        /// thickness. The section is not stored in the model and can be found later only through a
        /// shell that uses it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShellSect AddShellSec(string Name, double h, Material Material)
        {
        	return new ShellSect(Name, Material, h);
        }

        /// <summary>
        /// Searches the sections of the shells in Shells; shells with a null section are skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShellSect FindShellSec(string Name)
        {
        	return Shells.Values.Select(x => x.Section).FirstOrDefault(x => x?.Name == Name);
        }

        /// <summary>
        /// Exact name comparison; returns the first match, or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AnalCase FindAnalCase(string Name)
        {
            return AnalCases.Find(x => x.Name == Name);
        }

        /// <summary>
        /// Without AddNew a missing name returns null; with AddNew a new LoadCase is appended and
        /// returned. The s2k reader uses AddNew only for pattern definitions, so a load that names
        /// an undefined pattern gets null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LoadCase FindLoadCase(string Name, bool AddNew = false)
        {
            LoadCase lc = LoadCases.Find(x => x.Name == Name);
            if (lc == null && AddNew)
                LoadCases.Add(lc = new LoadCase(Name));
            return lc;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AnalTimeHistBase.Function FindTimeHistoryFunc(string Name)
        {
            return null;
        }

        /// <summary>
        /// ?? binds more loosely than +, so this reads as FileName ?? ("FEModel" + ModelName). Only
        /// null falls back: an empty FileName returns an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return FileName ?? "FEModel" + ModelName;
        }
    }
}
