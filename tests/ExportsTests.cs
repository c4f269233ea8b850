using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.FrameLoads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Export;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;

namespace Tests
{
    public class ExportsTests
    {
        // A portal frame (m, N): two 3 m columns fixed at their feet and a 6 m beam under
        // 10 kN/m of dead load, written as a SAP2000 text model and read back table by table.
        [Fact]
        public void PortalFrameIsWrittenAsSap2000Tables()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235") { E = 210000, PoissonRatio = 0.3f, BirimHacimAgırlık = 0.77f };
            var fixedfoot = new NodeRestraint(true, true, true, true, true, true);
            var left = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3), new WideFlangeSection(0.19f, 0.0065f, 0.01f, 0.2f) { SectionName = "HEA200" }, steel) { Start_Restrain = fixedfoot };
            var right = new SteelColumn(new Vector3d(6, 0, 0), new Vector3d(6, 0, 3), left.Section, steel) { Start_Restrain = fixedfoot };
            var beam = new SteelBeam(new Vector3d(0, 0, 3), new Vector3d(6, 0, 3), new WideFlangeSection(0.24f, 0.0062f, 0.0098f, 0.12f) { SectionName = "IPE240" }, steel);
            structure.AddElements(new StructureBaseElement[] { left, right, beam });
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            structure.LoadManager.Add(dead);
            beam.AddLoad(new YayılıLoadsFrame(dead, LoadType.Force, YayılıLoadDirection.Gravity, LoadAddType.User) { LoadValue1 = 10000, LoadValue2 = 10000, LoadDistance2 = 1 });

            var text = new MemoryStream();
            using (var writer = new StreamWriter(text))
                new SapExport(structure).Exportiç(false, writer);
            var tables = Tables(System.Text.Encoding.UTF8.GetString(text.ToArray()));

            Assert.Equal(4, tables["JOINT COORDINATES"].Count);
            Assert.Equal(3, tables["CONNECTIVITY - FRAME"].Count);
            Assert.Equal(new[] { "0", "6" }, tables["JOINT RESTRAINT ASSIGNMENTS"].Select(r => tables["JOINT COORDINATES"].Single(j => j["Joint"] == r["Joint"])["XorR"]).OrderBy(x => x));
            Assert.All(tables["JOINT RESTRAINT ASSIGNMENTS"], r => Assert.Equal("Yes", r["R3"]));
            var ipe = tables["FRAME SECTION PROPERTIES 01 - GENERAL"].Single(s => s["SectionName"] == "IPE240");
            Assert.Equal(("\"I/Wide Flange\"", "0.24"), (ipe["Shape"], ipe["t3"].Substring(0, 4)));
            Assert.Equal(2.1e11, double.Parse(tables["MATERIAL PROPERTIES 02 - BASIC MECHANICAL PROPERTIES"].Single()["E1"], System.Globalization.CultureInfo.InvariantCulture), 1e4);
            var load = tables["FRAME LOADS - DISTRIBUTED"].Single();
            var frame = tables["CONNECTIVITY - FRAME"].Single(f => f["Frame"] == load["Frame"]);
            Assert.Equal(new[] { "0", "6" }, new[] { frame["JointI"], frame["JointJ"] }.Select(j => tables["JOINT COORDINATES"].Single(r => r["Joint"] == j)["XorR"]).OrderBy(x => x));
            Assert.Equal(("G", "Gravity", "10000", "10000"), (load["LoadPat"], load["Dir"], load["FOverLA"], load["FOverLB"]));
            Assert.Equal("DEAD", tables["LOAD PATTERN DEFINITIONS"].Single()["DesignType"]);
        }

        static Dictionary<string, List<Dictionary<string, string>>> Tables(string text)
        {
            var tables = new Dictionary<string, List<Dictionary<string, string>>>();
            List<Dictionary<string, string>> rows = null;
            foreach (var line in text.Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0))
            {
                if (line.StartsWith("TABLE:"))
                    tables[line.Substring(6).Trim().Trim('"')] = rows = new List<Dictionary<string, string>>();
                else if (!line.StartsWith("END"))
                    rows.Add(System.Text.RegularExpressions.Regex.Matches(line, "(\\w+)=(\"[^\"]*\"|\\S+)").Cast<System.Text.RegularExpressions.Match>().ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Value));
            }
            return tables;
        }
    }
}
