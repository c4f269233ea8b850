/*
 * Writes an FEModel out as a Tcl script for a linear static analysis. PrepareAndSave(m, TCLFile)
 * creates an instance through the private constructor, stores the path and calls GenerateModel.
 * GenerateModel clears the tag lists, takes the lines from GenerateSaveFiles and writes them with
 * File.WriteAllLines. Nodes, elements, sections, materials and load patterns get 1-based integer
 * tags. Joint tags are positions in tagJNT handed out by s<T>, so the node loop must run before
 * any element or load line asks for a joint. Model parts the script cannot express are left out
 * and described in Uyarilar through UyarEkl.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using Genel;

namespace SonluEleman
{
    public partial class FEModel
    {
        public class OpenSeesData : IDisposable
        {
            private BinaryReader binReadDspRea;
            public FEModel Model;
            private List<Material> tagMT;
            private Dictionary<FrameNonlin.RelSection, string> SectTags;
            private List<Joint> tagJNT;
            private List<INamed> tagPARTnames;
            private List<INamed> tagOTR;
            private List<INamed> tagFunc;
            private List<INamed> AddedNonelasticParts;
            /// <summary>
            /// Created empty by the constructor; GenerateSaveFiles does not use it.
            /// </summary>
            public List<FrameInfo> Frames;
            public List<ResRead> Results;
            /// <summary>
            /// Warnings from script generation, keyed by kind: 1 for loads that could not be
            /// written, 2 for end releases left out, 3 for inclined soil springs. UyarEkl joins
            /// repeated messages of the same kind with newlines.
            /// </summary>
            public Dictionary<uint, string> Uyarilar;
            /// <summary>
            /// Marker strings used when writing and reading the solver input and output files.
            /// Changing them breaks parsing of files written with the old values.
            /// </summary>
            private const string OutFileID = "OutFileID";
            private const string OutFileCommand = "#";
            private const string ResSave = "RES:";
            /// <summary>
            /// Taken from idCnt in the constructor and exposed through ID.
            /// </summary>
            private int id;
            /// <summary>
            /// The static counter starts at 1 and is shared by every OpenSeesData instance in the
            /// process.
            /// </summary>
            private static int idCnt = 1;
            private static int ANALVER = 7;
            public List<SolveThread> SlvThrds;
            private static bool DisplayDisplacements = false;
            private static double YayYukParAra = 1.0;
            /// <summary>
            /// Path of the script, set by PrepareAndSave before generation. Its base name also
            /// names the displacement output file.
            /// </summary>
            public string TCLFile;
            /// <summary>
            /// Cleared by SetFeProp4NewRun before each generation.
            /// </summary>
            public bool Analysed;
            public int SingleFileLimit;
            private List<SaveFileSplit> SavedTCLData;
            private FESolver2 FeSolv;
            private bool FESolver2New;
            private bool THCarpildi;
            public List<string> Warnings;
            /// <summary>
            /// File extensions for the fiber, force and analysis output files, and the name of the
            /// command file.
            /// </summary>
            private const string FIBERFILE = ".fibStp";
            private const string FORCEFILE = ".frcStp";
            private const string ANALOUTFILE = ".anout";
            private const string COMMANDFILE = "command.txt";

            /// <summary>
            /// Builds a new list on every access from the joints of Model.Objects followed by those
            /// of Model.Springs2Jnt, with duplicates removed in first-seen order. Joints attached
            /// to none of these are left out of the script. The generator reads this property
            /// several times, including once per load case, and each read repeats the work.
            /// </summary>
            public List<Joint> AllJoints
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return Model.Objects.Concat(Model.Springs2Jnt).SelectMany(x => x.AllJoints()).Distinct().ToList();
                }
            }

            /// <summary>
            /// Fixed for the lifetime of the instance.
            /// </summary>
            public int ID
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return id;
                }
            }

            /// <summary>
            /// The directory of TCLFile after it is resolved to a full path, so a relative TCLFile
            /// is taken against the current directory.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public string FileDir()
            {
                return Path.GetDirectoryName(Path.GetFullPath(TCLFile));
            }

            public string DspReaFile
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return null;
                }
            }

            /// <summary>
            /// The constructor is private, so instances can only be obtained through PrepareAndSave
            /// or Read.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private OpenSeesData(FEModel m)
            {
                Model = m;
                // idCnt is read and then incremented, so the first instance gets 1. The counter is
                // shared by all instances.
                id = idCnt++;
                // Only these lists and the dictionary are created. SectTags, tagPARTnames,
                // tagFunc, AddedNonelasticParts, SlvThrds, Warnings and SavedTCLData stay null.
                tagJNT = new List<Joint>();
                tagMT = new List<Material>();
                tagOTR = new List<INamed>();
                Frames = new List<FrameInfo>();
                Results = new List<ResRead>();
                Uyarilar = new Dictionary<uint, string>();
            }

            /// <summary>Modelin OpenSees (Tcl) girdi dosyasını TCLFile'a yazar.</summary>
            public static OpenSeesData PrepareAndSave(FEModel m, string TCLFile)
            {
                // TCLFile must be set before GenerateModel runs, because GenerateSaveFiles takes
                // the output path and the recorder file name from it.
                var data = new OpenSeesData(m) { TCLFile = TCLFile };
                // Writes the file immediately; I/O errors propagate to the caller.
                data.GenerateModel(true);
                return data;
            }

            /// <summary>
            /// Builds the whole script as lines in a fixed order: header, nodes with fixities and
            /// masses, frames, shell sections and shells, springs, one load pattern per load case,
            /// analysis settings, the recorder and a single analyze step. Tags are assigned in that
            /// order, so element numbering runs on from frames through shells to springs. The
            /// result has one entry, keyed by TCLFilePath.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Dictionary<string, List<string>> GenerateSaveFiles(string TCLFilePath)
            {
                // Düğümler, mesnetler, kütleler, elastik çubuklar (her birinin geomTransf'ı 3. yerel
                // ekseni vecxz alır), kabuklar, yaylar, her yük durumu bir Plain yük deseni, ardından doğrusal statik çözüm
                // ve düğüm yer değiştirmelerinin kaydı.
                var sat = new List<string> { "wipe", "model BasicBuilder -ndm 3 -ndf 6" };
                // This loop hands out every joint tag (Add is true), so it must stay ahead of any
                // line that looks up a joint with Add false.
                foreach (var j in AllJoints)
                {
                    string n = s(j, tagJNT, true);
                    // Coordinates are formatted by s(double), which writes invariant round-trip
                    // text such as 2.5 or 1E-07.
                    sat.Add("node " + n + " " + s(j.X) + " " + s(j.Y) + " " + s(j.Z));
                    // Only the low six bits matter, and bit i becomes the flag for degree of
                    // freedom i+1. A joint with bits 0, 1 and 2 set gets "fix <tag> 1 1 1 0 0 0";
                    // a joint with none of them set gets no fix line.
                    if (((int)j.Rest & 63) != 0)
                        sat.Add("fix " + n + string.Concat(Enumerable.Range(0, 6).Select(i => ((int)j.Rest & (1 << i)) != 0 ? " 1" : " 0")));
                    // Every entry of Kutle is written in order; the s2k reader fills six entries.
                    if (j.Kutle != null)
                        sat.Add("mass " + n + string.Concat(j.Kutle.Select(x => " " + s(x))));
                }
                // Linear and nonlinear Frame objects alike are written as elastic elements.
                // Position i+1 in this list is both the element tag and the geomTransf tag, and
                // the load loop below uses the same list and positions.
                var cubuklar = Model.Frames.OfType<Frame>().ToList();
                for (int i = 0; i < cubuklar.Count; i++)
                {
                    var f = cubuklar[i];
                    // CalcTrans runs here, before Dir3 is read below and before DonMat is read in
                    // the load loop; keep it ahead of both.
                    f.CalcTrans();
                    // A, E, G, J, Iy and Iz come back already formatted as strings.
                    ElasInfo(f, f.Section, out string A, out string E, out string G, out string J, out string Iy, out string Iz);
                    sat.Add("geomTransf Linear " + (i + 1) + " " + s(f.Dir3.X) + " " + s(f.Dir3.Y) + " " + s(f.Dir3.Z));
                    // Uç mafsalları: M3 (yerel z) -releasez, M2 (yerel y) -releasey ile (1 I ucu, 2 J ucu, 3 ikisi).
                    string Serbest(Frame.CubYon m, string ad) => (f.MafI.HasFlag(m) ? 1 : 0) + (f.MafJ.HasFlag(m) ? 2 : 0) is int r && r > 0 ? " " + ad + " " + r : "";
                    sat.Add("element elasticBeamColumn " + (i + 1) + " " + s(f.J1, tagJNT, false) + " " + s(f.J2, tagJNT, false) + " " + string.Join(" ", A, E, G, J, Iy, Iz) + " " + (i + 1)
                        + Serbest(Frame.CubYon.M13_M3_KRS, "-releasez") + Serbest(Frame.CubYon.M12_M2, "-releasey"));
                    // Any release flag other than M2 and M3, at either end, is not written;
                    // instead a kind-2 warning naming the frame is added.
                    if (((f.MafI | f.MafJ) & ~(Frame.CubYon.M12_M2 | Frame.CubYon.M13_M3_KRS)) != 0)
                        UyarEkl(2, FEModel.cl("Çubuğun M2, M3 dışındaki uç serbestlikleri yazılmadı: ", "End releases other than M2, M3 not written: ") + f);
                }
                // Kabuklar: kesitleri ElasticMembranePlateSection (E, ν, h, birim kütle), dört düğümlüler
                // ShellMITC4, üç düğümlüler ShellDKGT; eleman numaraları çubuklardan sonra.
                var kesitler = Model.Shells.Values.Select(x => x.Section).Distinct().ToList();
                // Shell sections are numbered from 1 in first-use order over Shells.Values. The
                // shell element lines look the number up with IndexOf.
                for (int i = 0; i < kesitler.Count; i++)
                    sat.Add("section ElasticMembranePlateSection " + (i + 1) + " " + string.Join(" ", s(kesitler[i].Material.E), s(kesitler[i].Material.v), s(kesitler[i].h), s(kesitler[i].Material.BirimKutle)));
                // Element tags continue after the frames: with 3 frames, the first shell is
                // element 4.
                int eleman = cubuklar.Count;
                // Shells with four joints become ShellMITC4 and any other joint count becomes
                // ShellDKGT. Joint tags are written in the shell's own corner order.
                foreach (var k in Model.Shells.Values)
                    sat.Add("element " + (k.AllJoints().Length == 4 ? "ShellMITC4 " : "ShellDKGT ") + ++eleman + string.Concat(k.AllJoints().Select(j => " " + s(j, tagJNT, false))) + " " + (kesitler.IndexOf(k.Section) + 1));
                // Yaylar, her serbestliği bir Elastic malzemeyle: zemine yay, aynı yerde tutulu yeni bir
                // düğüme zeroLength (global eksenlerde; köşegen dışı rijitliği olan yazılmaz), iki düğüm
                // arası yay global X, Y, Z'de twoNodeLink.
                int malzeme = 0, dugum = tagJNT.Count;
                // Writes a material line at once and returns its tag with a leading space. The
                // Select runs inside string.Concat before the node and element lines are added, so
                // material lines come just ahead of the element that uses them.
                string Malzeme(double k) { sat.Add("uniaxialMaterial Elastic " + ++malzeme + " " + s(k)); return " " + malzeme; }
                // Springs are found through each joint's Springs list, so only springs on joints
                // that AllJoints includes are written.
                foreach (var yay in AllJoints.SelectMany(j => j.Springs))
                {
                    var k = yay.StiffnessMatrix();
                    // The degrees of freedom with a nonzero diagonal term, in order from 0 to 5.
                    var yon = Enumerable.Range(0, 6).Where(d => k[d, d] != 0).ToArray();
                    // Entry i of the 36 is row i / 6, column i % 6. Any nonzero term off the
                    // diagonal skips the whole spring and adds a kind-3 warning. A soil spring on
                    // a horizontal shell, with only entry [2,2] set, passes this check; one on a
                    // tilted shell does not.
                    if (Enumerable.Range(0, 36).Any(i => i / 6 != i % 6 && k[i / 6, i % 6] != 0))
                        UyarEkl(3, FEModel.cl("Eğik zemin yayı yazılmadı: ", "Inclined soil spring not written: ") + yay);
                    else if (yon.Length > 0)
                    {
                        // A spring with no nonzero diagonal term writes nothing. Each accepted
                        // spring gets its own new node and one material per active degree of
                        // freedom.
                        string n = (++dugum).ToString(), mat = string.Concat(yon.Select(d => Malzeme(k[d, d])));
                        // The new node takes the joint's coordinates and is fixed in all six
                        // directions, so it serves as the ground end.
                        sat.AddRange(new[] { "node " + n + " " + s(yay.Jnt.X) + " " + s(yay.Jnt.Y) + " " + s(yay.Jnt.Z), "fix " + n + " 1 1 1 1 1 1" });
                        // zeroLength joins the ground node to the joint, and -dir lists the active
                        // directions counted from 1. A spring with only [2,2] nonzero gives "-dir
                        // 3" with a single material.
                        sat.Add("element zeroLength " + ++eleman + " " + n + " " + s(yay.Jnt, tagJNT, false) + " -mat" + mat + " -dir" + string.Concat(yon.Select(d => " " + (d + 1))));
                    }
                }
                // Each two-joint spring always gets three materials, one per KxKyKz entry, even
                // when a stiffness is zero.
                foreach (var yay in Model.Springs2Jnt)
                {
                    string mat = string.Concat(yay.KxKyKz.Select(Malzeme));
                    // "-orient 1 0 0 0 1 0" puts the link's local x and y along global X and Y, so
                    // directions 1, 2 and 3 are global X, Y and Z.
                    sat.Add("element twoNodeLink " + ++eleman + " " + s(yay.Jnt1, tagJNT, false) + " " + s(yay.Jnt2, tagJNT, false) + " -mat" + mat + " -dir 1 2 3 -orient 1 0 0 0 1 0");
                }
                // Pattern tags run from 1 in LoadCases order, and each pattern uses a Linear time
                // series.
                int desen = 0;
                foreach (var lc in Model.LoadCases)
                {
                    sat.Add("pattern Plain " + ++desen + " Linear {");
                    // Joint loads are matched to the case by reference and written through
                    // AddJointLoad, using the joint's existing tag.
                    foreach (var j in AllJoints)
                        foreach (var ld in j.Loads.Where(x => x.LCase == lc))
                            AddJointLoad(s(j, tagJNT, false), ld.Dir, ld.Value, j, sat);
                    // Here i + 1 is the element tag that the same frame received above.
                    for (int i = 0; i < cubuklar.Count; i++)
                        foreach (var ld in cubuklar[i].Loads.Where(x => x.LCase == lc))
                        {
                            // Yükün yerel 1-2-3 bileşenleri (OpenSees x, y, z).
                            var y = new double[3];
                            // Directions 0 to 2 are treated as local axes and 3 to 5 as global
                            // axes, the same split the s2k writer uses. Values above 5 are passed
                            // over by the continue below.
                            int d = (int)ld.Dir;
                            if (d > 5)
                                continue;
                            // For a local direction, y is a unit vector; for a global direction it
                            // is column d - 3 of DonMat. A load of -10 in local direction 2 (d =
                            // 1) gives y = (0, 1, 0), so a point load at 0.5 is written as
                            // "-beamPoint -10 0 0.5 0".
                            for (int k = 0; k < 3; k++)
                                y[k] = d <= 2 ? (k == d ? 1 : 0) : cubuklar[i].DonMat[k, d - 3];
                            // Equal start and end positions mark a point load, the form the s2k
                            // reader creates; P2 is not used in that case. Only a load over the
                            // full length with equal end values becomes -beamUniform, and anything
                            // else adds a kind-1 warning.
                            if (ld.RelYer1 == ld.RelYer2)
                                sat.Add("eleLoad -ele " + (i + 1) + " -type -beamPoint " + s(ld.P1 * y[1]) + " " + s(ld.P1 * y[2]) + " " + s(ld.RelYer1) + " " + s(ld.P1 * y[0]));
                            else if (ld.RelYer1 == 0 && ld.RelYer2 == 1 && ld.P1 == ld.P2)
                                sat.Add("eleLoad -ele " + (i + 1) + " -type -beamUniform " + s(ld.P1 * y[1]) + " " + s(ld.P1 * y[2]) + " " + s(ld.P1 * y[0]));
                            else
                                UyarEkl(1, FEModel.cl("Kısmi ya da değişken çubuk yükü yazılmadı: ", "Partial or varying frame load not written: ") + cubuklar[i]);
                        }
                    // Closes the pattern's brace; a pattern is closed even if it holds no load
                    // lines.
                    sat.Add("}");
                }
                // Sets up one linear static step: LoadControl with an increment of 1.0 followed by
                // "analyze 1" applies each pattern once at full size.
                sat.AddRange(new[] { "constraints Plain", "numberer RCM", "system BandGeneral", "test NormDispIncr 1.0e-8 10", "algorithm Linear", "integrator LoadControl 1.0", "analysis Static" });
                // The recorder file is named from the script's base name plus .disp, with no
                // directory: model.tcl gives model.disp. It lists nodes 1 up to the joint count in
                // tag order and is written before the analyze line.
                sat.Add("recorder Node -file " + Path.GetFileNameWithoutExtension(TCLFilePath) + ".disp -time -node" + string.Concat(tagJNT.Select(j => " " + s(j, tagJNT, false))) + " -dof 1 2 3 4 5 6 disp");
                sat.Add("analyze 1");
                // A single script, keyed by the path passed in.
                return new Dictionary<string, List<string>> { { TCLFilePath, sat } };
            }

            /// <summary>
            /// Clears the joint and material tag lists so that a new generation numbers from 1
            /// again. Without this, joints from an earlier generation would keep their positions,
            /// and joints no longer in the model would still hold tags.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SetFeProp4NewRun()
            {
                tagJNT.Clear();
                tagMT.Clear();
                Analysed = false;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void GenerateModel(bool SaveDisk)
            {
                // Runs first so that GenerateSaveFiles starts from empty tag lists.
                SetFeProp4NewRun();
                // With SaveDisk false, the lines are built and then dropped; only the tag lists
                // and the warnings are changed.
                foreach (var dosya in GenerateSaveFiles(TCLFile))
                    if (SaveDisk)
                        SaveList(dosya.Key, dosya.Value);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private bool YaklasikAyni(FrameNonlin.RelSection s1, FrameNonlin.RelSection s2)
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static void SaveList(string FileName, IList<string> satirlar)
            {
                // Overwrites any existing file. By default WriteAllLines writes UTF-8 without a
                // byte order mark.
                File.WriteAllLines(FileName, satirlar);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private string FuncName(AnalTimeHistBase.Function func, AnalTimeHistBase analTimeHistBase, out double dtAcc)
            {
                // The out value is set to 0 before returning.
                dtAcc = 0.0;
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void Add2Main(ref List<string> SatNewFile, string NewFileName, int NewFileOption = -1)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static OpenSeesData PrepareAndSave(FEModel m, string RunPath, string FName, OpenSeesData Old4Dispose)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static OpenSeesData Read(FEModel m)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void UyarEkl(uint flag, string Mesaj)
            {
                // A second message of the same kind is appended after a newline, so two partial
                // loads that cannot be written give one kind-1 entry with two lines.
                Uyarilar[flag] = Uyarilar.TryGetValue(flag, out string eski) ? eski + "\n" + Mesaj : Mesaj;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static string FileNames(byte reason, string MenuName)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static bool CheckFileName(string filename)
            {
                return true;
            }

            public static string mpiexecPath
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return null;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static string OSExeFileName(string Komut)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private INamed SaveLC(SolveThread.SolveOne SolveOne, string OSTag, List<string> SatLC)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private List<string> DefineExternalLoad(LoadCase lcase, string OSTag)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void DefineExternalLoad(Frame.Load load, IFrame frm2, List<string> SatLoads, FrameInfo fInf, List<double> EkNoktaRelYer)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void AddJointLoad(string jnm, Restraint Dir, double Value, Joint jnt, List<string> SatLoads)
            {
                // Rest2No gives the 0-based position of the direction. The six-value load line
                // carries Value at that position and 0 elsewhere, so position 2 gives "load <tag>
                // 0 0 Value 0 0 0". A position outside 0 to 5 writes six zeros.
                int no = Joint.Rest2No(Dir);
                SatLoads.Add("load " + jnm + string.Concat(Enumerable.Range(0, 6).Select(i => " " + s(i == no ? Value : 0))));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void AddJointLoad(FrameInfo.PartInfo prt, Frame.Load.Direction Dir, bool SolNok, double Pi, List<string> SatLoads)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void AddJointLoadCubTek(FrameInfo.PartInfo prt, Frame.Load.Direction Dir, double RelYer, double Pi, List<string> SatLoads)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void AddJointLoadCubYay(FrameInfo.PartInfo prt, Frame.Load.Direction Dir, double Pi, double Pj, List<string> SatLoads)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void AddFramePointLoad(Frame.Load.Direction Dir, string fnm, double RelYer, double Pi, double mult, List<string> SatLoads, FrameInfo fInf, FrameInfo.PartInfo prt)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void AddFramePointLoad(FrameInfo fInf, FrameInfo.PartInfo prt, string PartName, Frame.Load.Direction Dir, double RelYer, double Pi, List<string> SatLoads)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void SaveStepResults(List<string> SatUse, string OpenSeesName)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Dispose()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static string OutFileLCInfo(string lcname, string step)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static bool OutFileLCInfo(string sat, ResRead son, ref int StepSa)
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static void DispAndWrite(string message, List<string> Sat, bool Display = true)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void AddTruss(FrameInfo.SpringInfo spr, double A, List<string> Sat)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void AddTruss(FrameInfo.PartInfo prt, string trID, Joint J1, Joint J2, List<string> Sat)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void AddSpring(FrameInfo.SpringInfo spr, List<string> Sat)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void AddFrmElastic(FrameInfo.PartInfo prt, string trID, Joint J1, Joint J2, List<string> Sat)
            {
            }

            /// <summary>
            /// J is the section's I1, which the s2k reader fills from TorsConst, so it is written
            /// as the torsion constant. A, E and G come from Area() and the section's material, and
            /// each value is formatted by s(double).
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private static void ElasInfo(IFrame FrameSonEl, FrameSection sec, out string A, out string E, out string G, out string J, out string Iy, out string Iz)
            {
                // OpenSees y ve z eksenleri yerel 2 ve 3 eksenleridir: Iy = I2, Iz = I3.
                A = s(sec.Area());
                E = s(sec.Material.E);
                G = s(sec.Material.G);
                J = s(sec.I1());
                Iy = s(sec.I2());
                Iz = s(sec.I3());
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void AddFrmNonElastic(FrameInfo inf, FrameInfo.PartInfo prt, string trID, Joint J1, Joint J2, List<string> Sat)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static string s(double v)
            {
                // Round-trip format with the invariant culture: the decimal separator is always
                // '.', and 1e-7 becomes 1E-07, whatever the machine's locale.
                return v.ToString("R", System.Globalization.CultureInfo.InvariantCulture);
            }

            /// <summary>
            /// Tags are list positions, so they stay valid only while the list is neither reordered
            /// nor trimmed. With the list [A, B], B gives "2". An absent item gives "0" when Add is
            /// false; when Add is true it is appended and gets the next tag.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private static string s<T>(T v, List<T> k, bool Add) where T : INamed
            {
                // Nesnenin listedeki sırası (1'den) etiketidir; Add ile yoksa eklenir.
                int i = k.IndexOf(v);
                if (i < 0 && Add)
                {
                    k.Add(v);
                    i = k.Count - 1;
                }
                return (i + 1).ToString();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void ConnFile()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool AfterAnal()
            {
                return true;
            }

            internal class AlterName : INamed
            {
                internal INamed obj;
                private string name;

                public string Name
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return null;
                    }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set
                    {
                    }
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal AlterName(INamed obj, string name)
                {
                }
            }

            public class ThreadFile
            {
                public int No;
                public Process AnalProcess;
                public int StartTick;
                public int EndTick;
                public string SolvedBefore;
                public string TCLFile;

                public string SubDir
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return null;
                    }
                }

                public string FileName
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return null;
                    }
                }

                public string Dir
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return null;
                    }
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal ThreadFile(int No)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public ThreadFile(int No, string TCLFile)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public void Stop()
                {
                }

                public string MenuName
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return null;
                    }
                }
            }

            public class SolveThread : ThreadFile
            {
                public List<SolveOne> Solve;
                internal string[] AnalOutput;

                /// <summary>
                /// The thread number is passed on to ThreadFile unchanged.
                /// </summary>
                internal SolveThread(int No) : base(No)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal static List<SolveThread> CreateThreads(FEModel model, string dir)
                {
                    return null;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal static void WriteSetup(List<string> lines, int threadNo, string text, int count)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public override string ToString()
                {
                    return null;
                }

                public class SolveOne
                {
                    public INamed Self;
                    internal INamed Pre;
                    internal SolveOne PreS;
                    internal List<SolveOne> Nexts;
                    internal ResRead Result;

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal SolveOne(INamed Self, INamed Pre = null)
                    {
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public override string ToString()
                    {
                        return null;
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal SolveOne Root()
                    {
                        return null;
                    }
                }
            }

            public class ResRead : INamed
            {
                internal string OSTag;
                private OpenSeesData data;
                internal long DspStart;
                private static int DispBasOS = 8;
                private static int JntBandUz = 48;
                public INamed LACase;
                public int ValidStepSa;
                public int LCVer;
                internal int[] SatInf;
                internal SolveThread.SolveOne SolveOne;

                public string Name
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return null;
                    }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set
                    {
                    }
                }

                public string DispFileName
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return null;
                    }
                }

                public string ReacFileName
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return null;
                    }
                }

                internal string DispFile
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return null;
                    }
                }

                internal string ReacFile
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return null;
                    }
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal ResRead(INamed LACase, string OSTag, OpenSeesData dat, int LCVer)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public Dictionary<Joint, double[]> ReadDSP2(int AdimNo = 0)
                {
                    return null;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public Dictionary<Joint, double[]> ReadREA2(int AdimNo = 0)
                {
                    return null;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public double[] ReadDSP2(Joint jnt, int AdimNo = 0)
                {
                    return null;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                private double[] ReadDisp(Joint jnt, BinaryReader reader)
                {
                    return null;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                private double[] ReadReac(Joint jnt, BinaryReader reader)
                {
                    return null;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal static Dictionary<Joint, double[]> ReadStep(BinaryReader reader, int step, ResRead res)
                {
                    return null;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                private int StepSize()
                {
                    return 0;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public override string ToString()
                {
                    return null;
                }
            }

            public class FrameInfo
            {
                public List<PartInfo> SortedParts;
                internal List<Joint> EkNokta;
                internal List<double> EkNoktaRelYer;
                public IFrame ModelFrame;

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal static string MaterialTag(Material mat, List<Material> tags, double value1, double value2, double value3, FEModel model)
                {
                    return null;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal static string ConfinedMaterialTag(OpenSeesData data, MaterialCONConfined mat, FEModel model)
                {
                    return null;
                }

                internal bool FrameWithHng
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return true;
                    }
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal FrameInfo(IFrame frm, OpenSeesData data)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public static double SelectMafUz(FrameSection sect, FEOptions FeOpt, byte MainDir)
                {
                    return 0.0;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal int FindPart(double relLoc, out double partRelLoc)
                {
                    partRelLoc = 0.0;
                    return 0;
                }

                internal class SpringInfo : INamed
                {
                    private Joint j1;
                    private Joint j2;
                    private string name;
                    internal Material Mat;

                    internal Joint J1
                    {
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        get
                        {
                            return null;
                        }
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        set
                        {
                        }
                    }

                    internal Joint J2
                    {
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        get
                        {
                            return null;
                        }
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        set
                        {
                        }
                    }

                    public string Name
                    {
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        get
                        {
                            return null;
                        }
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        set
                        {
                        }
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal SpringInfo(Joint j1, Joint j2, Material mat)
                    {
                    }
                }

                public class PartInfo : IFrame, IReset, IJointed, INamed
                {
                    private Joint j1;
                    private Joint j2;
                    private double length;
                    public IFrame MainFrame;
                    public FrameNonlin.RelSection[] SectInf;
                    public int IntPntSa;
                    private byte ozellik;

                    public bool Elastic
                    {
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        get
                        {
                            return true;
                        }
                    }

                    public Joint J1
                    {
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        get
                        {
                            return null;
                        }
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        set
                        {
                        }
                    }

                    public Joint J2
                    {
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        get
                        {
                            return null;
                        }
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        set
                        {
                        }
                    }

                    public double L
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

                    internal bool TrussInOS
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

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal PartInfo(Joint J1, Joint J2, IFrame main, params FrameNonlin.RelSection[] RelSectAll)
                    {
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public override string ToString()
                    {
                        return null;
                    }

                    public FrameSection Section
                    {
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        get
                        {
                            return null;
                        }
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        set
                        {
                        }
                    }

                    public double RotationInRad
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

                    public double[,] DonMat
                    {
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        get
                        {
                            return null;
                        }
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        set
                        {
                        }
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public void SetRotation(double RotationInRad)
                    {
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public void CalcVecs()
                    {
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public void CalcTrans()
                    {
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public double CalcVolume()
                    {
                        return 0.0;
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public void KutleAta(ref byte UseMembMass)
                    {
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public void PreAnal(int AnalNo, int FrameNo)
                    {
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public bool CalcGlobStiffAndLoadMat(IList<LoadCase> LoadCases, double NIkinciMer)
                    {
                        return true;
                    }

                    public int AnalNo
                    {
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        get
                        {
                            return 0;
                        }
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        set
                        {
                        }
                    }

                    public int FrameNo
                    {
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        get
                        {
                            return 0;
                        }
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        set
                        {
                        }
                    }

                    public Vec3 Dir1
                    {
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        get
                        {
                            return default;
                        }
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        set
                        {
                        }
                    }

                    public Vec3 Dir2
                    {
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        get
                        {
                            return default;
                        }
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        set
                        {
                        }
                    }

                    public Vec3 Dir3
                    {
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        get
                        {
                            return default;
                        }
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        set
                        {
                        }
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public double CalcReact(LoadCase LCase, Frame.CubYon T, double YerIRel)
                    {
                        return 0.0;
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public void Reset(FEModel fem)
                    {
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public Joint[] AllJoints()
                    {
                        return null;
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public Frame.Load AddLoad(double P1, double P2, double RelYer1, double RelYer2, LoadCase LCase, Frame.Load.Direction Dir)
                    {
                        return default;
                    }

                    public string Name
                    {
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        get
                        {
                            return null;
                        }
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        set
                        {
                        }
                    }

                    public List<Frame.Load> Loads
                    {
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        get
                        {
                            return null;
                        }
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        set
                        {
                        }
                    }

                    public Frame.CubYon MafI
                    {
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        get
                        {
                            return default;
                        }
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        set
                        {
                        }
                    }

                    public Frame.CubYon MafJ
                    {
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        get
                        {
                            return default;
                        }
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        set
                        {
                        }
                    }

                    public object Tag
                    {
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        get
                        {
                            return null;
                        }
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        set
                        {
                        }
                    }
                }
            }

            public class SaveFileSplit
            {
                public List<string> Icerik;
                private string Name;
                private string ID;
                /// <summary>
                /// Marker for database command lines in split save files.
                /// </summary>
                internal static string DATABASECOMMAND = "#DATABASECOMMAND";

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal SaveFileSplit(string Name, List<string> Icerik)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal string GetText()
                {
                    return null;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                private void AddLines(List<string> lines, string text)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                private string ConvertLine(string line)
                {
                    return null;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                private string RestoreLine(string line)
                {
                    return null;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal static string CommandOf(string line)
                {
                    return null;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal static Dictionary<string, List<string>> Split(string path, List<SaveFileSplit> parts, bool save)
                {
                    return null;
                }
            }
        }
    }
}
