/*
 * Reads and writes a model as an s2k text file of named tables whose rows are Field=Value cells.
 * Reading splits the file into rows with SplitRows and groups them under each TABLE: header until
 * an END row. ReadFile then walks the tables in dependency order and builds joints, frames,
 * shells, springs, loads and cases through FEModel's Add and Find methods. An exception stops the
 * read, sets Success to false and becomes a warning. Writing builds the same tables from the
 * model, formats each row through DataToRow with an English culture, and writes the non-empty
 * tables, any AddToSave tables, and a closing END TABLE DATA line.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;

namespace SonluEleman
{
    public partial class FEModel
    {
        public class S2KResults
        {
            /// <summary>
            /// Holds one material model per Material instance; MaterialModelOf builds each on first
            /// request and reuses it afterwards.
            /// </summary>
            private Dictionary<Material, Material.MaterialModel> MaterialModels;
            /// <summary>Dosyadan okunan tablolar.</summary>
            public List<Table> Tables;
            /// <summary>
            /// The result of ReadFile. False means the read stopped at an exception, whose message
            /// is in Warnings.
            /// </summary>
            public bool Success;
            public List<Warning> Warnings;
            /// <summary>
            /// Initialize sets these to KN, m and C, and the file's PROGRAM CONTROL row replaces
            /// them. No values are converted between units.
            /// </summary>
            public string UnitF;
            public string UnitL;
            public string UnitT;
            public string LastSavedPath;
            private FEModel model;
            /// <summary>
            /// The flags given to the constructor; ReadFile checks SkipSect and SkipLoad.
            /// </summary>
            public Options Option;
            /// <summary>
            /// Row text is split on single spaces.
            /// </summary>
            internal static char[] Bol = new char[] { ' ' };
            internal static string FIBERGEOM = "_FIBERGEOM";
            public static string[] S2kObj = new string[] { "s2ksaver" };
            internal static int SaveVer = 2;
            private string ReadFileName;
            /// <summary>
            /// Table and field names are compared ordinal and case-insensitively.
            /// </summary>
            private static StringComparison SC = StringComparison.OrdinalIgnoreCase;
            /// <summary>
            /// A fixed English culture keeps number formatting independent of the machine's locale
            /// settings.
            /// </summary>
            private static CultureInfo CultEN = new CultureInfo("EN");
            public const string LinkSection = "_SectLnk_";

            public static string LastFileDir
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // ReadFile sets lastFileDir as soon as the tables are read, before the model
                    // is built, so even a read that fails later changes it. Before any read it
                    // falls back to the user's Personal folder. The field is static, so all
                    // dialogs share it.
                    return lastFileDir ?? Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                }
            }

            private static string lastFileDir;
            public FEModel MODEL
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return model;
                }
            }

            /// <summary>
            /// The order matters here: Initialize must create Tables, Warnings and MaterialModels
            /// before ReadFile fills them. When no model is given, a new FEModel is built, and its
            /// constructor makes it CurModel. A failed read is recorded as warning 1 with no line
            /// number, and its text is the exception message.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal S2KResults(string FileName, FEModel ModelToLoad = null, Options opt = Options.None)
            {
                Option = opt;
                ReadFileName = FileName;
                model = ModelToLoad ?? new FEModel();
                Initialize();
                string message = null;
                Success = ReadFile(this, FileName, ref message);
                if (!Success)
                    AddWarning(Warning.SatUnSpecified, 1, "{0}", "{0}", message, null);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void Initialize()
            {
                Warnings = new List<Warning>();
                MaterialModels = new Dictionary<Material, Material.MaterialModel>();
                Tables = new List<Table>();
                // These are the same units that SaveFile writes in PROGRAM CONTROL.
                UnitF = "KN";
                UnitL = "m";
                UnitT = "C";
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Table FindTable(string TableName)
            {
                // A table matches by its exact name or by its name without spaces, both compared
                // ignoring case. Asking for "Joint Coordinates" therefore also finds a table named
                // "JOINTCOORDINATES". The first match in file order is returned.
                return Tables.Find(t => string.Equals(t.Name, TableName, SC) || string.Equals(t.NameNoSp, Table.RemoveSpaces(TableName), SC));
            }

            /// <summary>
            /// Kesitin M3 plastik momenti Mp = Z33·Fy (Modul "Z22" ile M2'ninki): plastik mukavemet
            /// momenti dosyanın kesit tablosundan, akma gerilmesi malzemesinin çelik tablosundan; biri yoksa 0.
            /// </summary>
            public double PlasticMoment(FrameSection section, string Modul = "Z33")
            {
                // A missing table becomes an empty sequence, so the lookups below yield null
                // instead of throwing.
                IEnumerable<string[]> Tablo(string tablo) => FindTable(tablo)?.Satirlar ?? new List<string[]>();
                var sat = Tablo("FRAME SECTION PROPERTIES 01 - GENERAL").FirstOrDefault(x => string.Equals(ExtrctValues("SectionName", x), section.Name, SC));
                // The steel row is the one whose Material matches the section row's Material; if
                // there is no section row, there is no steel row.
                var mat = sat == null ? null : Tablo("MATERIAL PROPERTIES 03A - STEEL DATA").FirstOrDefault(x => string.Equals(ExtrctValues("Material", x), ExtrctValues("Material", sat), SC));
                // The modulus field and Fy both default to 0 when absent. With Z33 = 0.0005 and Fy
                // = 355000 the result is 177.5, in the units of the file.
                return mat == null ? 0 : ExtrctValues(Modul, 0.0, sat) * ExtrctValues("Fy", 0.0, mat);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private Material.MaterialModel MaterialModelOf(Material material)
            {
                // Looks the material up by Material equality. On a miss it creates the model with
                // Material.MaterialModel.New and caches it.
                if (!MaterialModels.TryGetValue(material, out var mm))
                    MaterialModels[material] = mm = Material.MaterialModel.New(material);
                return mm;
            }

            /// <summary>
            /// A generic numbered warning with no line: id 5 gives "Uyarı 5" or "Warning 5".
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private Warning AddWarning(uint id)
            {
                return AddWarning(Warning.SatUnSpecified, id, "Uyarı " + id, "Warning " + id, null, null);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private Warning AddWarning(uint line, uint id, string tr, string en, object arg0, object arg1)
            {
                // The text chosen by cl is used as a format string with arg0 and arg1, then stored
                // together with its line and id.
                var w = new Warning(line, id, string.Format(cl(tr, en), arg0, arg1));
                Warnings.Add(w);
                return w;
            }

            /// <summary>
            /// Reads into a new model with no options.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static S2KResults ReadS2k(string FileName)
            {
                return new S2KResults(FileName);
            }

            /// <summary>
            /// Tables are processed in an order that lets later rows refer to earlier objects by
            /// name. Materials come before sections; joints before restraints, masses, frames,
            /// shells and springs; frames before their section, axis and release rows; and patterns
            /// before loads. Any exception ends the read with false and the message, and objects
            /// added before it stay in the model.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private static bool ReadFile(S2KResults res, string fileName, ref string message)
            {
                try
                {
                    Table.ReadTables(res.Tables, fileName, res.Option, ref message);
                    // Set as soon as the file has been read, so the next dialog opens in its
                    // folder.
                    lastFileDir = Path.GetDirectoryName(Path.GetFullPath(fileName));
                    FEModel m = res.model;
                    IEnumerable<string[]> Tablo(string tablo) => res.FindTable(tablo)?.Satirlar ?? new List<string[]>();
                    // D gives 0.0 for a missing or empty field. Values are parsed with the English
                    // culture, so "1.5" works, while "1,5" throws and fails the read.
                    double D(string f, string[] sat) => ExtrctValues(f, 0.0, sat);
                    // A flag is set only by "Yes", in any letter case; a missing field counts as
                    // No.
                    bool Evet(string f, string[] sat) => string.Equals(ExtrctValues(f, sat), "Yes", SC);
                    foreach (var sat in Tablo("PROGRAM CONTROL"))
                    {
                        // The text is split on commas and trimmed, so "KN, m, C" gives KN, m and
                        // C; fewer than three parts throws. If there are several rows, the last
                        // one wins.
                        var birim = (ExtrctValues("CurrUnits", sat) ?? "KN, m, C").Split(',');
                        (res.UnitF, res.UnitL, res.UnitT) = (birim[0].Trim(), birim[1].Trim(), birim[2].Trim());
                    }
                    foreach (var sat in Tablo("MATERIAL PROPERTIES 02 - BASIC MECHANICAL PROPERTIES"))
                    {
                        // A material already in the model under this name is reused and keeps its
                        // E and ν; only a new material takes E1 and U12. Unit mass and unit weight
                        // are overwritten in both cases.
                        var mat = m.FindMat(ExtrctValues("Material", sat)) ?? m.AddMaterial(ExtrctValues("Material", sat), D("E1", sat), D("U12", sat));
                        mat.BirimKutle = D("UnitMass", sat);
                        mat.BirimAgirlik = D("UnitWeight", sat);
                        res.MaterialModelOf(mat);
                    }
                    var kesit = new Dictionary<string, FrameSection>(StringComparer.OrdinalIgnoreCase);
                    // With SkipSect the dictionary stays empty, so the section assignments below
                    // find nothing and frames keep a null section.
                    if ((res.Option & Options.SkipSect) == 0)
                        foreach (var sat in Tablo("FRAME SECTION PROPERTIES 01 - GENERAL"))
                        {
                            // TorsConst goes to i1, I22 to i2 and I33 to i3. A material name that
                            // is not found gives a null material.
                            var sg = m.AddFrameSec(ExtrctValues("SectionName", sat), D("Area", sat), D("TorsConst", sat), D("I22", sat), D("I33", sat), m.FindMat(ExtrctValues("Material", sat)));
                            (sg.As2, sg.As3) = (D("AS2", sat), D("AS3", sat));
                            // Keys ignore case, and a later row with the same name replaces the
                            // earlier entry.
                            kesit[sg.Name] = sg;
                        }
                    foreach (var sat in Tablo("JOINT COORDINATES"))
                        m.AddJoint(D("XorR", sat), D("Y", sat), D("Z", sat), CheckPrev: false).Name = ExtrctValues("Joint", sat);
                    // Index i matches degree of freedom i, both here and in the spring table.
                    string[] serb = { "U1", "U2", "U3", "R1", "R2", "R3" };
                    foreach (var sat in Tablo("JOINT RESTRAINT ASSIGNMENTS"))
                        for (int i = 0; i < 6; i++)
                            if (Evet(serb[i], sat))
                                m.FindJoint(ExtrctValues("Joint", sat)).Rest |= Joint.Rest2No(i);
                    foreach (var sat in Tablo("JOINT ADDED MASS ASSIGNMENTS"))
                        m.FindJoint(ExtrctValues("Joint", sat)).Kutle = new[] { D("Mass1", sat), D("Mass2", sat), D("Mass3", sat), D("MMI1", sat), D("MMI2", sat), D("MMI3", sat) };
                    foreach (var sat in Tablo("CONNECTIVITY - FRAME"))
                        m.AddFrame(m.FindJoint(ExtrctValues("JointI", sat)), m.FindJoint(ExtrctValues("JointJ", sat)), (FrameSection)null).Name = ExtrctValues("Frame", sat);
                    foreach (var sat in Tablo("FRAME SECTION ASSIGNMENTS"))
                        if (kesit.TryGetValue(ExtrctValues("AnalSect", sat), out var ks))
                            m.FindFrame(ExtrctValues("Frame", sat)).Section = ks;
                    foreach (var sat in Tablo("FRAME LOCAL AXES ASSIGNMENTS 1 - TYPICAL"))
                        m.FindFrame(ExtrctValues("Frame", sat)).SetRotation(D("Angle", sat) * Math.PI / 180);
                    // Same order as FrameResultSaver.KuvvetAll, so M3I=Yes (index 5) adds
                    // M13_M3_KRS to MafI. Flags are ORed in, so existing releases are kept.
                    string[] maf = { "P", "V2", "V3", "T", "M2", "M3" };
                    foreach (var sat in Tablo("FRAME RELEASE ASSIGNMENTS 1 - GENERAL"))
                    {
                        var frm = m.FindFrame(ExtrctValues("Frame", sat));
                        for (int i = 0; i < 6; i++)
                        {
                            if (Evet(maf[i] + "I", sat))
                                frm.MafI |= FEOptions.FrameResultSaver.KuvvetAll[i];
                            if (Evet(maf[i] + "J", sat))
                                frm.MafJ |= FEOptions.FrameResultSaver.KuvvetAll[i];
                        }
                    }
                    // Section names are compared ignoring case. A duplicate section name makes
                    // ToDictionary throw and fails the read.
                    var kabuk = Tablo("AREA SECTION PROPERTIES").ToDictionary(x => ExtrctValues("Section", x), x => new ShellSect(ExtrctValues("Section", x), m.FindMat(ExtrctValues("Material", x)), D("Thickness", x)), StringComparer.OrdinalIgnoreCase);
                    // Area names are compared case-sensitively here, unlike the section dictionary
                    // above.
                    var alanKesit = Tablo("AREA SECTION ASSIGNMENTS").ToDictionary(x => ExtrctValues("Area", x), x => ExtrctValues("Section", x));
                    foreach (var sat in Tablo("CONNECTIVITY - AREA"))
                    {
                        // Joint1 to JointN are read, with N taken from NumJoints.
                        var j = Enumerable.Range(1, (int)D("NumJoints", sat)).Select(i => m.FindJoint(ExtrctValues("Joint" + i, sat))).ToArray();
                        // An area with no section assignment gets a null section. An assigned name
                        // that is missing from AREA SECTION PROPERTIES throws.
                        var sec = alanKesit.TryGetValue(ExtrctValues("Area", sat), out var ad) ? kabuk[ad] : null;
                        string alan = ExtrctValues("Area", sat);
                        // Three joints give a Shell3; any other count gives a Shell4 built from
                        // the first four joints. Shells are stored under the file's name directly,
                        // so DefNameShell does not move.
                        m.Shells[alan] = j.Length == 3 ? new Shell3(alan, sec, j[0], j[1], j[2]) : (Shell)new Shell4(alan, sec, j[0], j[1], j[2], j[3]);
                    }
                    foreach (var sat in Tablo("JOINT SPRING ASSIGNMENTS 1 - UNCOUPLED"))
                        m.AddSpring(m.FindJoint(ExtrctValues("Joint", sat)), serb.Select(x => D(x, sat)).ToArray());
                    // With SkipLoad, patterns, loads and analysis cases are all skipped.
                    if ((res.Option & Options.SkipLoad) == 0)
                    {
                        foreach (var sat in Tablo("LOAD PATTERN DEFINITIONS"))
                            m.FindLoadCase(ExtrctValues("LoadPat", sat), AddNew: true).Type = string.Equals(ExtrctValues("DesignType", sat), "QUAKE", SC) ? LoadCase.LcType.Earthquake : LoadCase.LcType.Dead;
                        string[] kuv = { "F1", "F2", "F3", "M1", "M2", "M3" };
                        foreach (var sat in Tablo("JOINT LOADS - FORCE"))
                            for (int i = 0; i < 6; i++)
                                if (D(kuv[i], sat) != 0)
                                    m.FindJoint(ExtrctValues("Joint", sat)).AddLoad(D(kuv[i], sat), m.FindLoadCase(ExtrctValues("LoadPat", sat)), Joint.Rest2No(i));
                        // Gravity becomes GlobalZ with the sign of carp flipped, so a gravity load
                        // of 5 becomes -5 along GlobalZ. Otherwise the direction is the first
                        // character's index in "123XYZ", shifted to start at MomentLocal1 for
                        // moments: force "2" gives 1, and moment "Y" gives MomentLocal1 + 4.
                        Frame.Load.Direction Yon(string[] sat, ref double carp)
                        {
                            string dir = ExtrctValues("Dir", sat);
                            if (string.Equals(dir, "Gravity", SC))
                            {
                                carp = -carp;
                                return Frame.Load.Direction.GlobalZ;
                            }
                            int no = "123XYZ".IndexOf(char.ToUpperInvariant(dir[0]));
                            return string.Equals(ExtrctValues("Type", sat), "Moment", SC) ? Frame.Load.Direction.MomentLocal1 + no : (Frame.Load.Direction)no;
                        }
                        // Yükün yeri: göreli, ya da DistType AbsDist ise çubuk boyuna bölünen uzaklık.
                        double Yer(string alan, string[] sat)
                        {
                            var frm = m.FindFrame(ExtrctValues("Frame", sat));
                            // AbsDist values are divided by the frame length, so 1.5 on a frame 6
                            // long gives 0.25. Otherwise the relative distance is used as it is.
                            return string.Equals(ExtrctValues("DistType", sat), "AbsDist", SC) ? D("AbsDist" + alan, sat) / (frm.J2 - frm.J1).Length : D("RelDist" + alan, sat);
                        }
                        // Moments read MOverLA and MOverLB, forces read FOverLA and FOverLB, and
                        // both are scaled by carp so gravity loads keep their flipped sign.
                        foreach (var sat in Tablo("FRAME LOADS - DISTRIBUTED"))
                        {
                            bool mom = string.Equals(ExtrctValues("Type", sat), "Moment", SC);
                            double carp = 1;
                            var dir = Yon(sat, ref carp);
                            m.FindFrame(ExtrctValues("Frame", sat)).AddLoad(carp * D(mom ? "MOverLA" : "FOverLA", sat), carp * D(mom ? "MOverLB" : "FOverLB", sat), Yer("A", sat), Yer("B", sat), m.FindLoadCase(ExtrctValues("LoadPat", sat)), dir);
                        }
                        foreach (var sat in Tablo("FRAME LOADS - POINT"))
                        {
                            double carp = 1;
                            var dir = Yon(sat, ref carp);
                            double p = carp * D(string.Equals(ExtrctValues("Type", sat), "Moment", SC) ? "Moment" : "Force", sat);
                            // A point load is stored with equal values and equal positions, which
                            // is the form the s2k and Tcl writers recognise as a point load.
                            m.FindFrame(ExtrctValues("Frame", sat)).AddLoad(p, p, Yer("", sat), Yer("", sat), m.FindLoadCase(ExtrctValues("LoadPat", sat)), dir);
                        }
                        // SaveFile writes every load case as a LinStatic case of the same name.
                        // Those are skipped here, so a save and load round trip adds no analysis
                        // cases for them; other LinStatic cases become AnalLinear. LinModal cases
                        // become AnalDinamik with MaxNumModes from the modal table, or 0 if no row
                        // matches, and that Case comparison is case-sensitive.
                        foreach (var sat in Tablo("LOAD CASE DEFINITIONS"))
                        {
                            string ad = ExtrctValues("Case", sat), tip = ExtrctValues("Type", sat);
                            if (string.Equals(tip, "LinModal", SC))
                                m.AnalCases.Add(new AnalDinamik(ad, m) { MaxModeNum = Tablo("CASE - MODAL 1 - GENERAL").Where(x => ExtrctValues("Case", x) == ad).Select(x => ExtrctValues("MaxNumModes", 0, x)).FirstOrDefault() });
                            else if (string.Equals(tip, "LinStatic", SC) && m.FindLoadCase(ad) == null)
                                m.AnalCases.Add(new AnalLinear(ad));
                        }
                        // Scale factors are set only on AnalLinear cases, and rows naming any
                        // other case are ignored. A repeated load name overwrites the earlier
                        // factor.
                        foreach (var sat in Tablo("CASE - STATIC 1 - LOAD ASSIGNMENTS"))
                            if (m.FindAnalCase(ExtrctValues("Case", sat)) is AnalLinear alin)
                                alin.LCases[m.FindLoadCase(ExtrctValues("LoadName", sat))] = D("LoadSF", sat);
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    // The message goes back to the constructor, which records it as a warning.
                    message = ex.Message;
                    return false;
                }
            }

            /// <summary>
            /// Builds every table in memory first and writes only at the end. Tables are written in
            /// creation order and only if they received rows; any extra tables passed in are
            /// written after the built-in ones.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool SaveFile(string fileName, FEModel model, List<Table> tables = null)
            {
                var list = new List<Table>();
                Table T(string ad)
                {
                    var t = new Table(ad);
                    list.Add(t);
                    return t;
                }
                // The unit line is fixed, and model values are written as stored, without
                // conversion.
                T("PROGRAM CONTROL").Add("ProgramName", "SAP2000", "Version", "14.0.0", "CurrUnits", "KN, m, C");
                // Only sections used by frames are saved, each one once.
                var kesitler = model.Frames.Select(x => x.Section).Where(x => x != null).Distinct().ToList();
                var mt = T("MATERIAL PROPERTIES 02 - BASIC MECHANICAL PROPERTIES");
                // The model's materials plus those of the saved sections, with nulls removed and
                // each material written once.
                foreach (var mat in model.Materials.Union(kesitler.Select(x => x.Material)).Where(x => x != null).Distinct())
                    mt.Add("Material", mat.Name, "UnitWeight", mat.BirimAgirlik, "UnitMass", mat.BirimKutle, "E1", mat.E, "G12", mat.G, "U12", mat.v);
                var ks = T("FRAME SECTION PROPERTIES 01 - GENERAL");
                // I1 is written as TorsConst, I3 as I33 and I2 as I22, matching how ReadFile maps
                // them back.
                foreach (var sec in kesitler)
                    ks.Add("SectionName", sec.Name, "Material", sec.Material?.Name, "Shape", "General", "Area", sec.Area(), "TorsConst", sec.I1(), "I33", sec.I3(), "I22", sec.I2(), "AS2", sec.ShearArea2(), "AS3", sec.ShearArea3());
                var jc = T("JOINT COORDINATES");
                var jr = T("JOINT RESTRAINT ASSIGNMENTS");
                var jm = T("JOINT ADDED MASS ASSIGNMENTS");
                foreach (var j in model.Joints)
                {
                    jc.Add("Joint", j.Name, "CoordSys", "GLOBAL", "CoordType", "Cartesian", "XorR", j.X, "Y", j.Y, "Z", j.Z);
                    string YesNo(Restraint r) => (j.Rest & r) != 0 ? "Yes" : "No";
                    // A restraint row is written only when one of the six low bits is set.
                    if (((int)j.Rest & 63) != 0)
                        jr.Add("Joint", j.Name, "U1", YesNo(Restraint.UX), "U2", YesNo(Restraint.UY), "U3", YesNo(Restraint.UZ), "R1", YesNo(Restraint.RX), "R2", YesNo(Restraint.RY), "R3", YesNo(Restraint.RZ));
                    if (j.Kutle != null)
                        jm.Add("Joint", j.Name, "CoordSys", "GLOBAL", "Mass1", j.Kutle[0], "Mass2", j.Kutle[1], "Mass3", j.Kutle[2], "MMI1", j.Kutle[3], "MMI2", j.Kutle[4], "MMI3", j.Kutle[5]);
                }
                var fc = T("CONNECTIVITY - FRAME");
                var fs = T("FRAME SECTION ASSIGNMENTS");
                var fa = T("FRAME LOCAL AXES ASSIGNMENTS 1 - TYPICAL");
                var fr = T("FRAME RELEASE ASSIGNMENTS 1 - GENERAL");
                var fd = T("FRAME LOADS - DISTRIBUTED");
                var fp = T("FRAME LOADS - POINT");
                string[] maf = { "P", "V2", "V3", "T", "M2", "M3" };
                foreach (var frm in model.Frames)
                {
                    // Frames refer to joints by name, and the reader finds the first joint with
                    // that name, so joint names must be unique for a round trip.
                    fc.Add("Frame", frm.Name, "JointI", frm.J1.Name, "JointJ", frm.J2.Name);
                    fs.Add("Frame", frm.Name, "SectionType", "General", "AutoSelect", "N.A.", "AnalSect", frm.Section?.Name, "MatProp", "Default");
                    // Converts radians to degrees; a zero rotation writes no row.
                    if (frm.RotationInRad != 0)
                        fa.Add("Frame", frm.Name, "Angle", frm.RotationInRad * 180 / Math.PI);
                    // The release row has twelve fields, PI to M3I and then PJ to M3J, in
                    // KuvvetAll order.
                    if (frm.MafI != Frame.CubYon.YOK || frm.MafJ != Frame.CubYon.YOK)
                    {
                        var row = new List<object> { "Frame", frm.Name };
                        foreach (var uc in new[] { ("I", frm.MafI), ("J", frm.MafJ) })
                            for (int i = 0; i < 6; i++)
                                row.AddRange(new object[] { maf[i] + uc.Item1, uc.Item2.HasFlag(FEOptions.FrameResultSaver.KuvvetAll[i]) ? "Yes" : "No" });
                        fr.Add(row.ToArray());
                    }
                    foreach (var ld in frm.Loads)
                    {
                        int d = (int)ld.Dir;
                        // d from 0 to 2 is written as local, 3 to 5 as global, and above 5 as a
                        // moment. The direction letter comes from "123XYZ123", so d = 4 is a
                        // global Y force and d = 7 is a moment about local 2. Positions are always
                        // written as relative distances.
                        object[] ortak = { "Frame", frm.Name, "LoadPat", ld.LCase.Name, "CoordSys", d >= 3 && d <= 5 ? "GLOBAL" : "Local", "Type", d > 5 ? "Moment" : "Force", "Dir", "123XYZ123"[d].ToString(), "DistType", "RelDist" };
                        string f = d > 5 ? "M" : "F";
                        // Equal relative positions give a point-load row with P1; otherwise a
                        // distributed row is written with both ends.
                        if (ld.RelYer1 == ld.RelYer2)
                            fp.Add(ortak.Concat(new object[] { "RelDist", ld.RelYer1, d > 5 ? "Moment" : "Force", ld.P1 }).ToArray());
                        else
                            fd.Add(ortak.Concat(new object[] { "RelDistA", ld.RelYer1, "RelDistB", ld.RelYer2, f + "OverLA", ld.P1, f + "OverLB", ld.P2 }).ToArray());
                    }
                }
                // Kabuklar (ince kabuk) ve düğüm yayları (global eksenlerde köşegen; eğik zemin yaylarının
                // eksenler arası terimleri bu tabloya girmez).
                var asp = T("AREA SECTION PROPERTIES");
                // Each shell section is written once, as a thin shell with both thicknesses equal
                // to h.
                foreach (var sec in model.Shells.Values.Select(x => x.Section).Distinct())
                    asp.Add("Section", sec.Name, "Material", sec.Material?.Name, "MatAngle", 0.0, "AreaType", "Shell", "Type", "Shell-Thin", "DrillDOF", "Yes", "Thickness", sec.h, "BendThick", sec.h);
                var ac = T("CONNECTIVITY - AREA");
                var asa = T("AREA SECTION ASSIGNMENTS");
                foreach (var sh in model.Shells.Values)
                {
                    var row = new List<object> { "Area", sh.Name, "NumJoints", sh.AllJoints().Length };
                    // Joints are listed in the shell's corner order, which the reader restores.
                    for (int i = 0; i < sh.AllJoints().Length; i++)
                        row.AddRange(new object[] { "Joint" + (i + 1), sh.AllJoints()[i].Name });
                    ac.Add(row.ToArray());
                    asa.Add("Area", sh.Name, "Section", sh.Section.Name, "MatProp", "Default");
                }
                var jsp = T("JOINT SPRING ASSIGNMENTS 1 - UNCOUPLED");
                foreach (var j in model.Joints.Where(x => x.Springs.Count > 0))
                {
                    var row = new List<object> { "Joint", j.Name, "CoordSys", "GLOBAL" };
                    // The field names U1 to R3 come from two-character slices. Each value sums the
                    // diagonal term over the joint's springs, so springs of 100 and 50 in
                    // direction 3 give U3 = 150.
                    for (int i = 0; i < 6; i++)
                        row.AddRange(new object[] { "U1U2U3R1R2R3".Substring(2 * i, 2), j.Springs.Sum(x => x.StiffnessMatrix()[i, i]) });
                    jsp.Add(row.ToArray());
                }
                var lp = T("LOAD PATTERN DEFINITIONS");
                foreach (var lc in model.LoadCases)
                    lp.Add("LoadPat", lc.Name, "DesignType", lc.Type == LoadCase.LcType.Earthquake ? "QUAKE" : "DEAD", "SelfWtMult", 0.0);
                var jl = T("JOINT LOADS - FORCE");
                foreach (var j in model.Joints)
                    foreach (var ld in j.Loads)
                    {
                        var row = new List<object> { "Joint", j.Name, "LoadPat", ld.LCase.Name, "CoordSys", "GLOBAL" };
                        string[] kuv = { "F1", "F2", "F3", "M1", "M2", "M3" };
                        // One row per joint load, with the value under the field at Rest2No of its
                        // direction and 0 elsewhere. The reader turns this back into one load per
                        // nonzero field.
                        for (int i = 0; i < 6; i++)
                            row.AddRange(new object[] { kuv[i], Joint.Rest2No(ld.Dir) == i ? ld.Value : 0.0 });
                        jl.Add(row.ToArray());
                    }
                var cd = T("LOAD CASE DEFINITIONS");
                var cs = T("CASE - STATIC 1 - LOAD ASSIGNMENTS");
                var cm = T("CASE - MODAL 1 - GENERAL");
                // Every load case is also written as a LinStatic case of the same name with scale
                // factor 1; ReadFile does not recreate these as analysis cases.
                foreach (var lc in model.LoadCases)
                {
                    cd.Add("Case", lc.Name, "Type", "LinStatic", "InitialCond", "Zero");
                    cs.Add("Case", lc.Name, "LoadType", "Load pattern", "LoadName", lc.Name, "LoadSF", 1.0);
                }
                // Only AnalLinear and AnalDinamik cases are written; other kinds are left out of
                // the file.
                foreach (var acase in model.AnalCases)
                    if (acase is AnalLinear alin)
                    {
                        cd.Add("Case", alin.Name, "Type", "LinStatic", "InitialCond", "Zero");
                        foreach (var kv in alin.LCases)
                            cs.Add("Case", alin.Name, "LoadType", "Load pattern", "LoadName", kv.Key.Name, "LoadSF", kv.Value);
                    }
                    else if (acase is AnalDinamik adin)
                    {
                        cd.Add("Case", adin.Name, "Type", "LinModal", "InitialCond", "Zero");
                        cm.Add("Case", adin.Name, "ModeType", "Eigen", "MaxNumModes", adin.MaxModeNum);
                    }
                if (tables != null)
                    list.AddRange(tables);
                // StreamWriter replaces any existing file. The header line holds the file name and
                // the current time, formatted with the English culture, and is followed by a blank
                // line.
                using (var sw = new StreamWriter(fileName))
                {
                    sw.WriteLine("File " + fileName + " was saved on " + DateTime.Now.ToString("M/d/yy 'at' HH:mm:ss", CultEN));
                    sw.WriteLine();
                    foreach (var t in list.Where(t => t.Row2Save.Count > 0))
                        t.Write(sw);
                    // Extra tables from the model's hook are written after the standard ones and
                    // before END TABLE DATA, which is where ReadTables stops.
                    model.AddToSave?.Save(sw, model, fileName);
                    sw.WriteLine("END TABLE DATA");
                }
                // Returns true once the file is written; exceptions go to the caller.
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static double ParseDouble(string text)
            {
                // Float allows a sign, a decimal point, an exponent and surrounding spaces, but no
                // thousands separator: "-1.5E-3" parses, while "1,000" throws.
                return double.Parse(text, NumberStyles.Float, CultEN);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static double ExtrctValues(string f0, double Default, string[] SatIc)
            {
                string v = ExtrctValues(f0, SatIc);
                // A missing field and an empty value, such as a written pair of quotes, both give
                // Default.
                return string.IsNullOrEmpty(v) ? Default : ParseDouble(v);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static int ExtrctValues(string f0, int Default, string[] SatIc)
            {
                string v = ExtrctValues(f0, SatIc);
                // Parsed as an integer, so "5.0" throws.
                return string.IsNullOrEmpty(v) ? Default : int.Parse(v, CultEN);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static string ExtrctValues(string f0, string[] SatIc)
            {
                int i = IndexOfField(f0, SatIc);
                // The value is everything after "field=", with outer quotes removed: Material="A
                // 36" gives A 36. A missing field gives null.
                return i < 0 ? null : CleanName(SatIc[i].Substring(f0.Length + 1));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void ExtrctValues(string f0, ref string r0, string[] SatIc)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void ExtrctValues(string f0, ref string r0, string f1, ref string r1, string[] SatIc)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void ExtrctValues(string f0, ref string r0, string f1, ref string r1, string f2, ref string r2, string[] SatIc)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void ExtrctValues(string f0, ref string r0, string f1, ref string r1, string f2, ref string r2, string f3, ref string r3, string[] SatIc)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void ExtrctValues(string f0, ref string r0, string f1, ref string r1, string f2, ref string r2, string f3, ref string r3, string f4, ref string r4, string[] SatIc)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void ExtrctValues(string f0, ref string r0, string f1, ref string r1, string f2, ref string r2, string f3, ref string r3, string f4, ref string r4, string f5, ref string r5, string[] SatIc)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void ExtrctValues(string f0, ref string r0, string f1, ref string r1, string f2, ref string r2, string f3, ref string r3, string f4, ref string r4, string f5, ref string r5, string f6, ref string r6, string[] SatIc)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void ExtrctValues(string f0, ref string r0, string f1, ref string r1, string f2, ref string r2, string f3, ref string r3, string f4, ref string r4, string f5, ref string r5, string f6, ref string r6, string f7, ref string r7, string[] SatIc)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void ExtrctValues(string f0, ref string r0, string f1, ref string r1, string f2, ref string r2, string f3, ref string r3, string f4, ref string r4, string f5, ref string r5, string f6, ref string r6, string f7, ref string r7, string f8, ref string r8, string[] SatIc)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void ExtrctValues(string f0, ref string r0, string f1, ref string r1, string f2, ref string r2, string f3, ref string r3, string f4, ref string r4, string f5, ref string r5, string f6, ref string r6, string f7, ref string r7, string f8, ref string r8, string f9, ref string r9, string[] SatIc)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void ExtrctValues(string f0, ref string r0, string f1, ref string r1, string f2, ref string r2, string f3, ref string r3, string f4, ref string r4, string f5, ref string r5, string f6, ref string r6, string f7, ref string r7, string f8, ref string r8, string f9, ref string r9, string f10, ref string r10, string[] SatIc)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void ExtrctValues(string f0, ref string r0, string f1, ref string r1, string f2, ref string r2, string f3, ref string r3, string f4, ref string r4, string f5, ref string r5, string f6, ref string r6, string f7, ref string r7, string f8, ref string r8, string f9, ref string r9, string f10, ref string r10, string f11, ref string r11, string[] SatIc)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void ExtrctValues(string f0, ref string r0, string f1, ref string r1, string f2, ref string r2, string f3, ref string r3, string f4, ref string r4, string f5, ref string r5, string f6, ref string r6, string f7, ref string r7, string f8, ref string r8, string f9, ref string r9, string f10, ref string r10, string f11, ref string r11, string f12, ref string r12, string[] SatIc)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void ExtrctValues(string f0, ref string r0, string f1, ref string r1, string f2, ref string r2, string f3, ref string r3, string f4, ref string r4, string f5, ref string r5, string f6, ref string r6, string f7, ref string r7, string f8, ref string r8, string f9, ref string r9, string f10, ref string r10, string f11, ref string r11, string f12, ref string r12, string f13, ref string r13, string f14, ref string r14, string[] SatIc)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static string[] FindValues(string line, params string[] Find)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static List<string[]> SplitRows(string text)
            {
                // Satırlar "Alan=Değer" hücrelerine ayrılır; tırnak içindeki boşluklar bölmez, " _" ile
                // biten satır bir sonrakiyle sürer.
                var rows = new List<string[]>();
                // A continuation marker must be a space and an underscore directly before the line
                // break; the next line is joined on with one space.
                foreach (var line in text.Replace(" _\r\n", " ").Replace(" _\n", " ").Split('\n'))
                {
                    var cells = new List<string>();
                    var cell = new System.Text.StringBuilder();
                    bool tirnak = false;
                    foreach (char c in line.TrimEnd('\r'))
                    {
                        // Quote characters stay in the cell and CleanName strips them later. Each
                        // quote toggles the flag, so text between quotes, spaces included, stays
                        // in one cell.
                        if (c == '"')
                            tirnak = !tirnak;
                        if (char.IsWhiteSpace(c) && !tirnak)
                        {
                            if (cell.Length > 0)
                                cells.Add(cell.ToString());
                            cell.Clear();
                        }
                        else
                            cell.Append(c);
                    }
                    if (cell.Length > 0)
                        cells.Add(cell.ToString());
                    // Blank lines yield no row, so every row has at least one cell for ReadTables
                    // to read as row[0].
                    if (cells.Count > 0)
                        rows.Add(cells.ToArray());
                }
                return rows;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static string ValueAt(string[] values, int index)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static int IndexOfField(string field, string[] values)
            {
                // The "=" is part of the prefix, so looking up Joint does not match JointI=5. The
                // first match is returned, or -1 if there is none.
                return Array.FindIndex(values, x => x.StartsWith(field + "=", SC));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static string CleanName(string name)
            {
                // Trim removes all leading and trailing quote characters, not just one pair.
                return name.Trim('"');
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static string ModelsText(List<FEModel> models)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static string QuoteName(string name)
            {
                // Names with a space or a comma, and empty names, are quoted. A 36 becomes "A 36",
                // and an empty name becomes a pair of quotes, so the cell is not lost when rows
                // are split.
                return name.IndexOfAny(new[] { ' ', ',' }) >= 0 || name.Length == 0 ? '"' + name + '"' : name;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static void ReadTableRows(string fileName, out List<string> names, out List<List<string>> rows)
            {
                names = null;
                rows = null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static BlockSaver CreateBlock(FEModel model, StreamWriter writer, string blockName)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static List<string> NameList<T>(IList<T> items, int start) where T : INamed
            {
                return null;
            }

            /// <summary>
            /// Base class for the AddToSave hook; the protected constructor means only subclasses
            /// create instances.
            /// </summary>
            public abstract class SaveTabled
            {
                /// <summary>
                /// Tables added by SaveTabled are written under this name prefix.
                /// </summary>
                public static string TableNameStart = "OTHER SAVE DATA - NONSAP TAB:";

                [MethodImpl(MethodImplOptions.NoInlining)]
                public virtual void Save(StreamWriter sw, FEModel model, string NewFileName)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                protected SaveTabled()
                {
                }
            }

            /// <summary>
            /// A read or save message with its line, its id and its text, already in the selected
            /// language.
            /// </summary>
            public class Warning
            {
                public uint Sat;
                public uint ID;
                public string Warn;
                /// <summary>
                /// uint.MaxValue stands for a warning that has no known line.
                /// </summary>
                public static uint SatUnSpecified = uint.MaxValue;

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal Warning(uint Sat, uint ID, string Warn)
                {
                    this.Sat = Sat;
                    this.ID = ID;
                    this.Warn = Warn;
                }
            }

            public class BlockSaver
            {
                private string BlockName;

                internal bool Added
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return true;
                    }
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public BlockSaver(StreamWriter sw, string BlockName)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal void WriteHeader(StreamWriter sw, string blockName)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public static string StartTable(string tablename)
                {
                    // Writes two spaces and the quoted name. The Table constructor strips the
                    // prefix and the quotes, so the name survives a write and a read.
                    return "TABLE:  \"" + tablename + "\"";
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public void SaveS2kBlock(StreamWriter sw, params object[] Data)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public void WriteDummyLine(StreamWriter sw, string wholeline)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public static string DataToRow(params object[] Data)
                {
                    // Alan adı ve değer çiftleri: "Alan=Değer" hücreleri üç boşlukla ayrılır.
                    var row = new System.Text.StringBuilder();
                    // Arguments come as field and value pairs; with an odd count, the last field
                    // is dropped.
                    for (int i = 0; i + 1 < Data.Length; i += 2)
                    {
                        // Doubles use the round-trip format, other IFormattable values such as int
                        // use the English culture, and anything else goes through QuoteName, with
                        // null becoming an empty quoted string. Joint, "A 1", XorR, 2.5 gives
                        // Joint="A 1"   XorR=2.5.
                        string v = Data[i + 1] is double d ? d.ToString("R", CultEN) : Data[i + 1] is IFormattable f ? f.ToString(null, CultEN) : QuoteName(Data[i + 1]?.ToString() ?? "");
                        row.Append("   ").Append(Data[i]).Append('=').Append(v);
                    }
                    return row.ToString();
                }
            }

            /// <summary>
            /// One named table: rows read from a file go into Satirlar and rows to write go into
            /// Row2Save.
            /// </summary>
            public class Table
            {
                /// <summary>
                /// These key names are stored in the file, so renaming them stops older files from
                /// matching.
                /// </summary>
                public const string KEY_SAVEDPATH = "SavedPath";
                public const string KEY_SAVEVERS = "SaveVer";
                public string Name;
                /// <summary>
                /// The name without spaces, which FindTable uses as its second way to match.
                /// </summary>
                internal string NameNoSp;
                /// <summary>
                /// Rows as read, one array of Field=Value cells per row.
                /// </summary>
                public List<string[]> Satirlar;
                /// <summary>
                /// Formatted rows waiting to be written; SaveFile writes a table only if this list
                /// is not empty.
                /// </summary>
                internal List<string> Row2Save;

                [MethodImpl(MethodImplOptions.NoInlining)]
                public Table(string TabName_Or_s2kRow)
                {
                    // "TABLE:  \"AD\"" satırı ya da tablonun adı.
                    string ad = TabName_Or_s2kRow.Trim();
                    // For TABLE:  "JOINT COORDINATES", the prefix, spaces and quotes are removed,
                    // leaving JOINT COORDINATES. Any other text is taken as the name.
                    if (ad.StartsWith("TABLE:", SC))
                        ad = ad.Substring(6).Trim().Trim('"');
                    Name = ad;
                    NameNoSp = RemoveSpaces(ad);
                    Satirlar = new List<string[]>();
                    Row2Save = new List<string>();
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal static string RemoveSpaces(string name)
                {
                    // Only ordinary spaces are removed; tabs stay.
                    return name.Replace(" ", "");
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public void Add(params object[] Data)
                {
                    // The row is formatted immediately, so later changes to the objects passed in
                    // are not reflected.
                    Row2Save.Add(BlockSaver.DataToRow(Data));
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public void Apnd(params object[] Data)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal void Write(StreamWriter sw)
                {
                    // Writes the header, then each row as stored.
                    sw.WriteLine(BlockSaver.StartTable(Name));
                    foreach (var row in Row2Save)
                        sw.WriteLine(row);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public override string ToString()
                {
                    return null;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                private void ReadCell(ref int index, string[] cells, ref string value)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public static void UpdateTable(string FileName, params Table[] tables)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal static void ReadTables(List<Table> tables, string fileName, Options opt, ref string message)
                {
                    Table tab = null;
                    // Rows before the first TABLE: row are ignored, and a row starting with END,
                    // such as END TABLE DATA, stops reading. The header's cells are joined with
                    // single spaces, and a quoted name with spaces arrives as one cell.
                    foreach (var row in SplitRows(File.ReadAllText(fileName)))
                        if (string.Equals(row[0], "TABLE:", SC))
                            tables.Add(tab = new Table(string.Join(" ", row)));
                        else if (string.Equals(row[0], "END", SC))
                            break;
                        else if (tab != null)
                            tab.Satirlar.Add(row);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public static Table[] FindTable(string FileName, bool SendEmpty, params string[] TabNames)
                {
                    return null;
                }
            }

            /// <summary>
            /// The options are bit flags and can be combined; SkipSect | SkipLoad gives 3.
            /// </summary>
            [Flags]
            public enum Options
            {
                None = 0,
                SkipSect = 1,
                SkipLoad = 2,
                SkipDesign = 4
            }
        }
    }
}
