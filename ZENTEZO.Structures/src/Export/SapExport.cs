/*
 * Builds the structure's finite-element model and writes it as SAP2000 tab-less table text.
 * Prepare fills the shared fields: the joints, frames and shells in order, a unique name for each
 * material, and the sections by name. Exportiç then writes the tables in a fixed order: program
 * control, materials, sections, joints, frames, areas, then load patterns and loads, and ends with
 * END TABLE DATA. Joints, frames and areas are numbered from 1 by their place in the arrays
 * Prepare made, so every table must come from the same Prepare call. Each row goes through
 * writeseries as name=value pairs.
 */
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.FeStructures;
using ZENTEZO.FiniteElements.Loads.FrameLoads;
using ZENTEZO.FiniteElements.Loads.NodeLoads;
using ZENTEZO.Structures.StructureElements.Frames;
using SectionDesigner;
using System.Collections.Generic;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Graphics;
using System.IO;
using System.Runtime.CompilerServices;
using ZENTEZO.FiniteElements.States;
using System;
using System.Globalization;
using System.Linq;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Structures.Export
{
    public class SapExport
    {
        /// <summary>
        /// Counter behind the generated MAT names. Prepare does not reset it, so a second export on
        /// the same instance goes on from the last number (MAT3 after MAT2).
        /// </summary>
        private int saymalzemeisim = 0;
        private readonly Structure yapı;
        /// <summary>
        /// The fields from here down are filled by Prepare and read by every write method.
        /// </summary>
        private FeStructure fe;
        private NodeFE[] nodes;
        private FrameFE[] frames;
        private ShellFE[] shells;
        /// <summary>
        /// Each FE material mapped to the one name it has in the file. Section and area rows look
        /// their material's name up here.
        /// </summary>
        private Dictionary<MaterialFE, string> malzemeler;
        /// <summary>
        /// FE sections keyed by SectionName. When two sections share a name, the first one met is
        /// kept and the frames refer to it by name only.
        /// </summary>
        private Dictionary<string, FrameSectionFE> sections;
        /// <summary>
        /// Geometric sections of the physical frames, keyed by their SectionName. A frame's shape
        /// is found only where its FE section's name equals one of these keys.
        /// </summary>
        private Dictionary<string, GeometricSection> geosections;
        /// <summary>
        /// Only keeps the structure; nothing is built until Exportiç runs Prepare.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SapExport(Structure yapı)
        {
            this.yapı = yapı;
        }
        /// <summary>
        /// Asks for the file and writes the structure's finite-element model to it as a SAP2000
        /// text model ($2k).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Export(FeaState state = null)
        {
            var dialog = new Microsoft.Win32.SaveFileDialog { Filter = "SAP2000 (*.$2k)|*.$2k" };
            // ShowDialog gives a nullable bool, so a cancelled or closed dialog returns without
            // creating a file.
            if (dialog.ShowDialog() != true) return;
            // The using block disposes the writer, which flushes the text to the file once all
            // tables are written.
            using (var writer = new StreamWriter(dialog.FileName))
                Exportiç(false, writer);
        }
        /// <summary>
        /// The finite-element model of the structure, its joints and frames in order, their
        /// materials (each named once) and sections by name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Prepare()
        {
            // The FE model is built anew on each call, so the export reflects the structure as it
            // is now.
            fe = yapı.GetFiniteElementStructure();
            nodes = fe.Nodes;
            // OfType keeps the element order, and that order gives the frame numbers in every
            // frame table.
            frames = fe.Elements.OfType<FrameFE>().ToArray();
            shells = fe.Elements.OfType<ShellFE>().ToArray();
            malzemeler = new Dictionary<MaterialFE, string>();
            // The names handed out so far, which addnaming checks to keep each one unique.
            var naming = new List<string>();
            // Frames come before shells, so the materials used by frames get their names first.
            // ContainsKey names a material shared by many elements only once.
            foreach (var element in frames.Concat<FiniteElement>(shells))
                if (element.Malzeme != null && !malzemeler.ContainsKey(element.Malzeme))
                {
                    addnaming(naming, element.Malzeme);
                    // addnaming always appends exactly one name, so the last entry belongs to this
                    // material.
                    malzemeler[element.Malzeme] = naming[naming.Count - 1];
                }
            sections = new Dictionary<string, FrameSectionFE>();
            foreach (var frame in frames)
                if (frame.Section != null && !sections.ContainsKey(SectionName(frame.Section)))
                    sections[SectionName(frame.Section)] = frame.Section;
            geosections = new Dictionary<string, GeometricSection>();
            // Only the first geometric section with a given name is kept, and frames without a
            // section name are skipped.
            foreach (var frame in yapı.Frames.OfType<Frame>())
                if (frame.Section?.SectionName != null && !geosections.ContainsKey(frame.Section.SectionName))
                    geosections[frame.Section.SectionName] = frame.Section;
        }

        /// <summary>
        /// An unnamed section is called SEC followed by its hash code. Every table calls this same
        /// method, so the same object gets the same name in the section table and in the frame
        /// assignments.
        /// </summary>
        private string SectionName(FrameSectionFE sec) => sec.Name ?? "SEC" + sec.GetHashCode();
        /// <summary>
        /// One-based joint number from the node's place in nodes. A node missing from the array
        /// gives 0, because IndexOf returns -1.
        /// </summary>
        private int NodeNo(NodeFE node) => Array.IndexOf(nodes, node) + 1;
        private static string Yes(bool value) => value ? "Yes" : "No";

        /// <summary>
        /// With generalshape true, every section is written as General, without its dimensions.
        /// Prepare must run before any table is written, because each writer reads the fields it
        /// fills.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Exportiç(bool generalshape, StreamWriter writer)
        {
            Prepare();
            writeprogramtable(writer);
            writematerial(writer);
            writesections(writer, generalshape);
            writenodes(writer);
            writeframes(writer, generalshape);
            writeshell(writer);
            writeloadcase(writer);
            writer.WriteLine("END TABLE DATA");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void writeprogramtable(StreamWriter builder)
        {
            builder.WriteLine("TABLE:  \"PROGRAM CONTROL\"");
            // SAP2000 reads every later value in N, m and °C. The units text is quoted here, so
            // writeseries leaves it as it is.
            writeseries(builder, "ProgramName", "SAP2000", "CurrUnits", "\"N, m, C\"");
        }

        /// <summary>
        /// The shell elements (walls) as areas of three or four joints, after their sections.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void writeshell(StreamWriter builder)
        {
            // A model without shells writes no area tables at all, not even the area section
            // table.
            if (shells.Length == 0) return;
            writeshellsection(builder);
            builder.WriteLine("TABLE:  \"CONNECTIVITY - AREA\"");
            for (int i = 0; i < shells.Length; i++)
            {
                // For example, a four-node shell gives Area=1 NumJoints=4 Joint1=… Joint4=…, with
                // the joint numbers taken from NodeNo.
                var row = new List<object> { "Area", i + 1, "NumJoints", shells[i].Nodes.Length };
                for (int k = 0; k < shells[i].Nodes.Length; k++)
                    row.AddRange(new object[] { "Joint" + (k + 1), NodeNo(shells[i].Nodes[k]) });
                writeseries(builder, row.ToArray());
            }
            builder.WriteLine("TABLE:  \"AREA SECTION ASSIGNMENTS\"");
            for (int i = 0; i < shells.Length; i++)
                writeseries(builder, "Area", i + 1, "Section", ShellSectionName(shells[i].Kesit), "MatProp", "Default");
        }

        /// <summary>
        /// A section without isim is called ASEC followed by its hash code. A null section gives
        /// just ASEC, because the null hash code joins as empty text.
        /// </summary>
        private string ShellSectionName(ShellSection sec) => sec?.isim ?? "ASEC" + sec?.GetHashCode();
        /// <summary>
        /// Each frame with its joints, its section and its end releases (a released end
        /// force or moment is "Yes").
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void writeframes(StreamWriter builder, bool general)
        {
            builder.WriteLine("TABLE:  \"CONNECTIVITY - FRAME\"");
            for (int i = 0; i < frames.Length; i++)
                writeseries(builder, "Frame", i + 1, "JointI", NodeNo(frames[i].Node1), "JointJ", NodeNo(frames[i].Node2));
            builder.WriteLine("TABLE:  \"FRAME SECTION ASSIGNMENTS\"");
            for (int i = 0; i < frames.Length; i++)
            {
                var sec = frames[i].Section;
                // A frame without a section looks up an empty key. When no geometric section
                // matches, geo stays null and getsectiontip returns General.
                geosections.TryGetValue(sec == null ? "" : SectionName(sec), out var geo);
                writeseries(builder, "Frame", i + 1, "SectionType", getsectiontip(geo, general), "AnalSect", sec == null ? "None" : SectionName(sec), "MatProp", "Default");
            }
            builder.WriteLine("TABLE:  \"FRAME RELEASE ASSIGNMENTS 1 - GENERAL\"");
            for (int i = 0; i < frames.Length; i++)
            {
                var release = findframeendrelease(frames[i]);
                // Only frames with at least one released direction get a row; every other frame is
                // left fully fixed.
                if (release.Any(r => r == "Yes"))
                    writeseries(builder, "Frame", i + 1, "PI", release[0], "V2I", release[1], "V3I", release[2], "TI", release[3], "M2I", release[4], "M3I", release[5],
                        "PJ", release[6], "V2J", release[7], "V3J", release[8], "TJ", release[9], "M2J", release[10], "M3J", release[11]);
            }
        }
        /// <summary>
        /// "Yes" for each released degree of freedom of the start, then the end: axial, shears 2
        /// and 3, torsion, moments 2 and 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string[] findframeendrelease(FrameFE frame)
        {
            // Only a value of exactly "0" counts as released. An empty value (fixed) or a partial
            // value such as "0.5" gives "No". For example, a start series of five nulls and a 0
            // makes M3I Yes.
            return findframeendreleasevalue(frame).Select(v => Yes(v == "0")).ToArray();
        }
        /// <summary>
        /// The stiffness left at each end degree of freedom, as FrameEndRelease keeps it: empty
        /// for a fixed one, 0 for a released one, else its partial value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string[] findframeendreleasevalue(FrameFE frame)
        {
            // A missing release stands for six nulls, which become six empty texts, so that end is
            // fully fixed. The invariant culture formats a zero as "0", which is what
            // findframeendrelease tests for.
            string[] One(FrameEndRelease r) => (r?.GetSeries() ?? new float?[6]).Select(v => v.HasValue ? v.Value.ToString(CultureInfo.InvariantCulture) : "").ToArray();
            return One(frame.StartEndRelese).Concat(One(frame.EndEndRelese)).ToArray();
        }




        //Yayılı yuklerdeki degerleri bulmak icin
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double findyaylıload_coord_and_dir(TekilLoadsFrame load, out string coordtype, out string dir)
        {
            // A point load's force is its single LoadValue.
            Direction(load.Direction.ToString(), out coordtype, out dir);
            return load.LoadValue;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double findyaylıload_coord_and_dir(YayılıLoadsFrame load, out string coordtype, out string dir)
        {
            Direction(load.Direction.ToString(), out coordtype, out dir);
            // A distributed load's value at its first distance. writeloadcase writes its second
            // value, LoadValue2, as FOverLB.
            return load.LoadValue1;
        }

        /// <summary>
        /// The load's direction in SAP2000's words: the global X, Y, Z and gravity (their projected
        /// forms too), or the frame's local 1, 2, 3.
        /// </summary>
        private static void Direction(string direction, out string coordtype, out string dir)
        {
            // Projected is removed wherever it appears, so a projected direction is written as its
            // plain one.
            direction = direction.Replace("Projected", "");
            coordtype = direction.StartsWith("Local") ? "Local" : "GLOBAL";
            // A name such as Local2 gives Local and 2. Any name not starting with Local is written
            // as GLOBAL with its name as the direction.
            dir = direction.StartsWith("Local") ? direction.Substring(5) : direction;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string getsectiontip(GeometricSection sec, bool general)
        {
            // The general flag overrides any shape.
            if (general) return "General";
            // The cases are tried in order and the first type that matches wins. A null section,
            // or any other type, falls to General.
            switch (sec)
            {
                case WideFlangeSection _: return "I/Wide Flange";
                case RectanglePipeSection _: return "Box/Tube";
                case CirclePipeSection _: return "Pipe";
                case RectangleSection _: return "Rectangular";
                case CircleSection _: return "Circle";
                case ChannelSection _: return "Channel";
                case AnglesSection _: return "Angle";
                case TSection _: return "Tee";
                default: return "General";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void writematerial(StreamWriter builder)
        {
            builder.WriteLine("TABLE:  \"MATERIAL PROPERTIES 02 - BASIC MECHANICAL PROPERTIES\"");
            foreach (var m in malzemeler)
                writeseries(builder, "Material", m.Value, "UnitWeight", m.Key.BirimHacimAgırlık, "E1", m.Key.E, "G12", m.Key.G, "U12", m.Key.v, "A1", m.Key.IsıKatsayı);
            builder.WriteLine("TABLE:  \"MATERIAL PROPERTIES 03A - STEEL DATA\"");
            // Distinct writes each steel material once even when many frames share it. A steel
            // whose FE material got no name in Prepare is skipped.
            foreach (var steel in yapı.Frames.OfType<Frame>().Select(f => f.Material).OfType<FrameSteelMaterial>().Distinct())
                if (steel.Fematerial != null && malzemeler.TryGetValue(steel.Fematerial, out var name))
                    writeseries(builder, "Material", name, "Fy", steel.fy * 1e6, "Fu", steel.fu * 1e6);
        }
        /// <summary>
        /// The material's name, or a numbered one when it has none or another material has it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void addnaming(List<string> naming, MaterialFE malzeme)
        {
            string isim = malzeme.Name;
            // For example, materials named C30, C30 and an empty name become C30, MAT1 and MAT2.
            if (string.IsNullOrEmpty(isim) || naming.Contains(isim))
                isim = "MAT" + ++saymalzemeisim;
            naming.Add(isim);
        }
        /// <summary>
        /// Each section's values (general), and its shape where the section is of one SAP2000
        /// knows by its dimensions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void writesections(StreamWriter builder, bool general)
        {
            builder.WriteLine("TABLE:  \"FRAME SECTION PROPERTIES 01 - GENERAL\"");
            foreach (var sec in sections)
            {
                // Every key in sections came from some frame's section, and the stored value is
                // that same object, so First finds a frame. That frame's material becomes the
                // section's material.
                var frame = frames.First(f => f.Section == sec.Value);
                geosections.TryGetValue(sec.Key, out var geo);
                // Every frame's material was named in Prepare, so the lookup finds it.
                var row = new List<object> { "SectionName", sec.Key, "Material", frame.Malzeme == null ? "None" : malzemeler[frame.Malzeme], "Shape", getsectiontip(geo, general) };
                row.AddRange(writefesection(sec.Value));
                // The shape's own values and sizes in the model's units, the table's in m.
                double s = yapı.LengthScale;
                if (geo != null)
                    row.AddRange(new object[] { "Z33", geo.PlasticModulusY * s * s * s, "Z22", geo.PlasticModulusZ * s * s * s });
                if (!general && geo != null)
                    row.AddRange((writesectionshape(geo, sec.Value) ?? new object[0]).Select(v => v is float || v is double ? (object)(System.Convert.ToDouble(v) * s) : v));
                writeseries(builder, row.ToArray());
            }
        }

        /// <summary>
        /// Each shell section once: thick shells (the plate takes its shear), with the membrane
        /// and bending thicknesses.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void writeshellsection(StreamWriter builder)
        {
            builder.WriteLine("TABLE:  \"AREA SECTION PROPERTIES\"");
            // Shells are grouped by section name, so each section is written once, with the first
            // shell of the group supplying its material and thicknesses.
            foreach (var shell in shells.Where(s => s.Kesit != null).GroupBy(s => ShellSectionName(s.Kesit)).Select(g => g.First()))
                writeseries(builder, "Section", ShellSectionName(shell.Kesit), "Material", shell.Malzeme == null ? "None" : malzemeler[shell.Malzeme], "AreaType", "Shell", "Type", "Shell-Thick", "Thickness", shell.Kesit.h_membrane, "BendThick", shell.Kesit.h_Bending);
        }
        /// <summary>
        /// Row values for an FE section table; a null result means no row. SAP2000's I33 is the
        /// major inertia, about which the depth t3 bends, with AS2 the shear area along the depth:
        /// the FE section's I2 (about the shape's x axis) and As3 (shear along its y axis).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private object[] writefesection(FrameSectionFE sec)
        {
            // TorsConst takes I1. I33 and I22 take I2 and I3, and the two shear areas cross over:
            // AS2 takes As3 and AS3 takes As2.
            return new object[] { "Area", sec.A, "TorsConst", sec.I1, "I33", sec.I2, "I22", sec.I3, "AS2", sec.As3, "AS3", sec.As2 };
        }
        /// <summary>
        /// The dimensions SAP2000 reads for the shape (t3 the depth, t2 the width, tf and tw the
        /// flange and web thicknesses); null for a shape without them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private object[] writesectionshape(GeometricSection sec, FrameSectionFE secfe)
        {
            switch (sec)
            {
                // The bottom flange (t2b, tfb) is given the top flange's width and thickness.
                case WideFlangeSection w: return new object[] { "t3", w.h, "t2", w.b, "tf", w.tf, "tw", w.tw, "t2b", w.b, "tfb", w.tf };
                case RectanglePipeSection b: return new object[] { "t3", b.H, "t2", b.B, "tf", b.t, "tw", b.t };
                case RectangleSection r: return new object[] { "t3", r.H, "t2", r.B };
                // A pipe is given its outer diameter D as t3 and its wall thickness t as tw.
                case CirclePipeSection p: return new object[] { "t3", p.D, "tw", p.t };
                // A solid circle has only a depth: twice its radius.
                case CircleSection c: return new object[] { "t3", 2 * c.R };
                case ChannelSection u: return new object[] { "t3", u.h, "t2", u.b, "tf", u.tf, "tw", u.tw };
                // Both legs of the angle take the same thickness t.
                case AnglesSection l: return new object[] { "t3", l.h, "t2", l.b, "tf", l.t, "tw", l.t };
                case TSection t: return new object[] { "t3", t.H, "t2", t.B, "tf", t.tf, "tw", t.tw };
                default: return null;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void writenodes(StreamWriter builder)
        {
            builder.WriteLine("TABLE:  \"JOINT COORDINATES\"");
            for (int i = 0; i < nodes.Length; i++)
                writeseries(builder, "Joint", i + 1, "CoordSys", "GLOBAL", "CoordType", "Cartesian", "XorR", nodes[i].X, "Y", nodes[i].Y, "Z", nodes[i].Z);
            builder.WriteLine("TABLE:  \"JOINT RESTRAINT ASSIGNMENTS\"");
            for (int i = 0; i < nodes.Length; i++)
            {
                var r = nodes[i].Restraint?.ToBoolArray();
                // Only joints with at least one held direction get a row. The flags are read in
                // the order U1, U2, U3, R1, R2, R3.
                if (r != null && r.Any(x => x))
                    writeseries(builder, "Joint", i + 1, "U1", Yes(r[0]), "U2", Yes(r[1]), "U3", Yes(r[2]), "R1", Yes(r[3]), "R2", Yes(r[4]), "R3", Yes(r[5]));
            }
            builder.WriteLine("TABLE:  \"JOINT ADDED MASS ASSIGNMENTS\"");
            for (int i = 0; i < nodes.Length; i++)
                if (nodes[i].Mass.Any(m => m != 0))
                    writeseries(builder, "Joint", i + 1, "CoordSys", "GLOBAL", "Mass1", nodes[i].Mass[0], "Mass2", nodes[i].Mass[1], "Mass3", nodes[i].Mass[2], "MMI1", nodes[i].Mass[3], "MMI2", nodes[i].Mass[4], "MMI3", nodes[i].Mass[5]);
        }
        /// <summary>
        /// The static load cases as load patterns, and the joint loads and the point and
        /// distributed loads of the frames in each.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void writeloadcase(StreamWriter builder)
        {
            // Only static load cases are exported. Every other case type is left out of all load
            // tables.
            var cases = fe.LoadCases.OfType<LoadCaseStatic>().ToArray();
            builder.WriteLine("TABLE:  \"LOAD PATTERN DEFINITIONS\"");
            foreach (var cas in cases)
                writeseries(builder, "LoadPat", cas.Name, "DesignType", Getdesigtype(cas), "SelfWtMult", cas.AutomaticSelfWeight.ValueZ ? 1 : 0);
            builder.WriteLine("TABLE:  \"JOINT LOADS - FORCE\"");
            foreach (var cas in cases)
                for (int i = 0; i < nodes.Length; i++)
                    foreach (var load in nodes[i].GetNodeLoadsFromCases(cas).OfType<NodePointLoad>())
                        writeseries(builder, "Joint", i + 1, "LoadPat", cas.Name, "CoordSys", "GLOBAL", "F1", load.Fx, "F2", load.Fy, "F3", load.Fz, "M1", load.Mx, "M2", load.My, "M3", load.Mz);
            builder.WriteLine("TABLE:  \"FRAME LOADS - POINT\"");
            foreach (var cas in cases)
                for (int i = 0; i < frames.Length; i++)
                    foreach (var load in frames[i].GetLoads(cas).OfType<TekilLoadsFrame>())
                    {
                        double value = findyaylıload_coord_and_dir(load, out string coordtype, out string dir);
                        // For example, a relative point load at 0.5 is written as DistType=RelDist
                        // RelDist=0.5. An absolute one uses AbsDist for both.
                        bool relative = load.DistType == LoadDistanceType.Relatif;
                        writeseries(builder, "Frame", i + 1, "LoadPat", cas.Name, "CoordSys", coordtype, "Type", load.LoadType, "Dir", dir,
                            "DistType", relative ? "RelDist" : "AbsDist", relative ? "RelDist" : "AbsDist", load.LoadDistance, "Force", value);
                    }
            builder.WriteLine("TABLE:  \"FRAME LOADS - DISTRIBUTED\"");
            foreach (var cas in cases)
                for (int i = 0; i < frames.Length; i++)
                    foreach (var load in frames[i].GetLoads(cas).OfType<YayılıLoadsFrame>())
                    {
                        double value = findyaylıload_coord_and_dir(load, out string coordtype, out string dir);
                        bool relative = load.DistType == LoadDistanceType.Relatif;
                        writeseries(builder, "Frame", i + 1, "LoadPat", cas.Name, "CoordSys", coordtype, "Type", load.LoadType, "Dir", dir,
                            "DistType", relative ? "RelDist" : "AbsDist", relative ? "RelDistA" : "AbsDistA", load.LoadDistance1, relative ? "RelDistB" : "AbsDistB", load.LoadDistance2,
                            "FOverLA", value, "FOverLB", load.LoadValue2);
                    }
        }
        /// <summary>
        /// SAP2000's design type of the case: dead, live, quake, wind, snow, else other.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string Getdesigtype(LoadCaseStatic cas)
        {
            // Any case type not listed here is written as OTHER.
            switch (cas.CaseType)
            {
                case LoadCaseType.Dead: return "DEAD";
                case LoadCaseType.Live: return "LIVE";
                case LoadCaseType.Quake: return "QUAKE";
                case LoadCaseType.Wind: return "WIND";
                case LoadCaseType.Snow: return "SNOW";
                default: return "OTHER";
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void writeseries(StreamWriter writer, params object[] series)
        {
            // Name and value in turn: "   Joint=1   X=0"; numbers in the invariant culture, texts
            // with spaces quoted.
            var pairs = new List<string>();
            // Entries are taken in pairs, so a trailing name without a value is dropped.
            for (int i = 0; i + 1 < series.Length; i += 2)
            {
                // Numbers, and anything else formattable such as enums, are formatted with the
                // invariant culture, so 0.5 is written as "0.5" on any machine. A null value
                // becomes empty text.
                string value = series[i + 1] is IFormattable f ? f.ToString(null, CultureInfo.InvariantCulture) : series[i + 1]?.ToString() ?? "";
                // For example, a material named Steel S235 is written as Material="Steel S235". A
                // value that already starts with a quote is left as it is.
                if (value.Contains(" ") && !value.StartsWith("\"")) value = "\"" + value + "\"";
                pairs.Add(series[i] + "=" + value);
            }
            // Each row starts with three spaces, and its pairs are separated by three spaces.
            writer.WriteLine("   " + string.Join("   ", pairs));
        }
    }
}
