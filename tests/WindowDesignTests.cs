using System.IO;
using System.Linq;
using Designer;
using Xunit;
using ZENTEZO.Editor;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.FrameLoads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ColumnBeam;
using ZENTEZO.Structures.Connections.Foundations;
using ZENTEZO.Structures.DataBases;
using ZENTEZO.Structures.DesingCodes;
using ZENTEZO.Structures.DesingCodes.AiscBases;
using ZENTEZO.Structures.DesingCodes.Eurocode.EarthQuake;
using ZENTEZO.Structures.DesingCodes.Eurocode.Steel;
using ZENTEZO.Structures.DesingCodes.FrameDesignInfos;
using ZENTEZO.Structures.DesingCodes.Saving;
using ZENTEZO.Structures.DesingCodes.Ts;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using WeldDesigner = Designer.Steel.Connections.Welds.WeldDesigner;

namespace Tests
{
    /// <summary>
    /// The window's "Design" items on models of the section catalogue's IPE 300 and HEA 200, on
    /// joints made on members, and "Open design results..." into a saved and reopened model.
    /// </summary>
    public class WindowDesignTests
    {
        // AISC 360-16 on the catalogue's HEA 200 column (4 m, pinned, D = 200, L = 100 kN) and
        // IPE 300 beam (6 m, simply supported, held by its diaphragm, D = 10, L = 15 kN at
        // midspan), the table's values: HEA 200 A = 5383.12 mm², iz = 49.8088 mm; KL / r =
        // 80.307, Fe = π² 210000 / 80.307² = 321.38 MPa, Fcr = 0.658^(235 / 321.38) 235 = 173.047
        // MPa (E3), Pn = 931.53 kN. IPE 300 Zx = 628356 mm³, Mp = 147.664 kNm.
        // LRFD (YDKT alike): Pu = 1.2 x 200 + 1.6 x 100 = 400 kN over 0.9 Pn = 838.38 kN: 0.4771;
        // Mu = (1.2 x 10 + 1.6 x 15) 6 / 4 = 54 kNm over 0.9 Mp = 132.90 kNm: 0.4063.
        // ASD (GKT alike): Pa = 300 kN over Pn / 1.67 = 557.80 kN: 0.5378; Ma = 25 x 6 / 4 = 37.5
        // kNm over Mp / 1.67 = 88.42 kNm: 0.4241.
        [Theory]
        [InlineData(0, 0.4771, 0.4063)]
        [InlineData(1, 0.5378, 0.4241)]
        [InlineData(2, 0.4771, 0.4063)]
        [InlineData(3, 0.5378, 0.4241)]
        public void AiscCodesDesignCatalogueSections(int which, double column, double beam)
        {
            var codes = new System.Func<Structure, CodeGroup, CodeDesignerBase>[] { (s, g) => new AiscLrdfDesigner(s, g), (s, g) => new AiscAsdDesigner(s, g), (s, g) => new TsSteelYDKT(s, g), (s, g) => new TsSteelGKT(s, g) };
            var structure = CatalogueModel();

            var code = Design(structure, codes[which]);

            Assert.Equal(column, code.Frames.Single().SafeFactor, 3);
            Assert.Equal(beam, code.Beams.Single().SafeFactor, 3);
            var member = structure.SteelFrameDesignResults.SelectMany(r => r.Members).Single(m => m.Frame is SteelColumn);
            Assert.Equal(column, member.Parts[DesignCodePartType.CompressionDesigner].Ratio, 3);
        }

        // EC3 (γM1 = 1.35): the rolled HEA 200 (h / b = 0.95 < 1.2, tf = 10 mm) buckles about z
        // on curve c (EN 1993-1-1 Table 6.2): NEd = 1.35 x 200 + 1.5 x 100 = 420 kN, λ̄z = 4000 /
        // 49.8088 / 93.913 = 0.85516, Φ = 0.5 (1 + 0.49 x 0.65516 + 0.85516²) = 1.02617, χ =
        // 0.62760, Nb,Rd = 0.62760 x 5383.12 x 235 / 1.35 = 588.10 kN: 0.7142 (curve a would give
        // 0.5875). The IPE 300: MEd = 36 x 6 / 4 = 54 kNm over 628356 x 235 / 1.35 = 109.38 kNm:
        // 0.4937.
        [Fact]
        public void Ec3TakesTheRolledICurves()
        {
            var structure = CatalogueModel();

            var code = Design(structure, (s, g) => new Ec3Designer(s, g));

            Assert.Equal(0.7142, code.Frames.Single().SafeFactor, 3);
            Assert.Equal(0.4937, code.Beams.Single().SafeFactor, 3);
        }

        // The catalogue's HEA 200 has the table's radii of gyration, √(I / A): iy = √(3.69215e7 /
        // 5383.12) = 82.818 mm, iz = √(1.33551e7 / 5383.12) = 49.809 mm, as its shape built from
        // its dimensions and radii gives them from its outline.
        [Fact]
        public void CatalogueSectionHasItsRadiiOfGyration()
        {
            var hea = SectionDataBase.Getsection<ArcelorSection>("Flange", "HEA200");

            Assert.Equal(82.818, hea.GetAxisXRadiusOfGyration(), 2);
            Assert.Equal(49.809, hea.GetAxisYRadiusOfGyration(), 2);
            Assert.Equal(hea.Shape.GetAxisYRadiusOfGyration(), hea.GetAxisYRadiusOfGyration(), 1);
        }

        // A portal in mm (HEA 200-like columns 190 x 200, tw 6.5, tf 10, 3 m, fixed; an IPE
        // 240-like beam 240 x 120, tw 6.2, tf 9.8, 6 m, hinged at both ends) under D = L = 50 kN
        // at midspan, its beam on the left column by an end plate (four M20 8.8) and that column
        // on a base plate, each made as the auto-connection creaters make them. AISC LRFD, 1.2D +
        // 1.6L = 140 kN, 70 kN an end: a bolt takes 17.5 kN against φ Fnv Ab = 0.75 x 0.563 x 800
        // x π 20² / 4 = 106123 N (0.1649), the plate's top bolts tear out first (0.19429). The beam's
        // weld on the plate (its outline, 947.6 mm, throat its thinnest plate 6.2: A = 5875.1 mm²,
        // Ix = 52.849e6 mm⁴) 115 mm off the node takes V = 70 kN and M = 8.05 kNm: √((70000 / A)² +
        // (8.05e6 x 120 / Ix)²) = 21.82 N/mm² over 0.75 x 0.6 x 360 = 162: 0.1347. The column's
        // weld on the base plate (its outline, 1167 mm, a = 6: 7002 mm²) takes N = 70 kN: 9.997
        // N/mm², 0.0617. By EC3 (1.35D + 1.5L: N = 71.25 kN) that weld: σ⊥ = τ⊥ = 10.176 / √2,
        // √(σ⊥² + 3 τ⊥²) = 14.391 over 360 / (0.8 x 1.25): 0.0400.
        [Fact]
        public void JointsMadeOnMembersGetTheirBoltAndWeldRatios()
        {
            var structure = Portal(out var endplate, out var foot);

            Design(structure, (s, g) => new AiscLrdfDesigner(s, g));

            var bolts = Assert.IsType<Designer.Steel.Connections.Bolts.BoltDesigner>(endplate.Elements.Single(e => e.Connector == endplate.BoltEndPlate).DesignReport);
            Assert.Equal(0.1649, bolts.Results.Max(r => r.Safe_v), 4);
            Assert.Equal(0.19429, bolts.SafeFactor, 4);
            Assert.Equal(0.1347, Assert.IsType<WeldDesigner>(endplate.Elements.Single(e => e.DesignReport is WeldDesigner).DesignReport).SafeFactor, 4);
            Assert.Equal(0.0617, Assert.IsType<WeldDesigner>(foot.Elements.Single(e => e.DesignReport is WeldDesigner).DesignReport).SafeFactor, 4);

            structure = Portal(out _, out foot);
            Design(structure, (s, g) => new Ec3Designer(s, g));
            Assert.Equal(0.0400, Assert.IsType<WeldDesigner>(foot.Elements.Single(e => e.DesignReport is WeldDesigner).DesignReport).SafeFactor, 4);
        }

        // The portal under D = L = 10 kN at midspan, its beam joined to both columns by the end
        // plate, passes (by LRFD Mu = 28 x 6 / 4 = 42 kNm), and its joints are checked all the
        // same under the four codes: LRFD (YDKT alike) 1.2D + 1.6L = 28 kN, 14 kN an end, a bolt
        // takes 3.5 kN against φ Fnv Ab = 106123 N: 0.03298; ASD (GKT alike) D + L = 20 kN, 10 kN
        // an end, 2.5 kN a bolt against Fnv Ab / Ω = 0.563 x 800 x π 20² / 4 / 2 = 70748 N: 0.03534.
        [Theory]
        [InlineData(0, 0.03298)]
        [InlineData(1, 0.03534)]
        [InlineData(2, 0.03298)]
        [InlineData(3, 0.03534)]
        public void JointsOfAPassingPortalAreCheckedUnderTheAiscCodes(int which, double bolt)
        {
            var codes = new System.Func<Structure, CodeGroup, CodeDesignerBase>[] { (s, g) => new AiscLrdfDesigner(s, g), (s, g) => new AiscAsdDesigner(s, g), (s, g) => new TsSteelYDKT(s, g), (s, g) => new TsSteelGKT(s, g) };
            var structure = Portal(out var left, out _, 10);
            var right = new ConnectionColumnToBeam1 { Structure = structure };
            right.CreateConnection(structure.Elements.OfType<SteelColumn>().Last(), structure.Elements.OfType<SteelBeam>().Single());
            structure.AddElements(new StructureBaseElement[] { right });

            var code = Design(structure, codes[which]);

            Assert.True(code.Beams.AllChecksOk);
            foreach (var endplate in new[] { left, right })
                Assert.Equal(bolt, Assert.IsType<Designer.Steel.Connections.Bolts.BoltDesigner>(endplate.Elements.Single(e => e.Connector == endplate.BoltEndPlate).DesignReport).Results.Max(r => r.Safe_v), 4);
        }

        // Designed by LRFD, saved, reopened (File > Open...) and its design results opened into
        // it: the column's result opens on the reopened column with its ratio (0.4771, above).
        [Fact]
        public void DesignResultsOpenIntoTheReopenedModel()
        {
            var structure = CatalogueModel();
            Structure.CurrentUIStructure = structure;
            Design(structure, (s, g) => new AiscLrdfDesigner(s, g));
            var dir = Path.Combine(Path.GetTempPath(), "reopeneddesign");
            Directory.CreateDirectory(dir);
            ZENTEZO.Editor.StructuralDesignJobs.SaveModel(structure, Path.Combine(dir, "model.zen"));
            new DesignSaver().Save(structure, dir, "model.design");

            var opened = ZENTEZO.Editor.StructuralDesignJobs.OpenModel(Path.Combine(dir, "model.zen"));
            Structure.CurrentUIStructure = opened;
            new DesignSaver().Open(opened, dir, "model.design");

            var member = opened.SteelFrameDesignResults.Last().Members.Single();
            Assert.Same(opened.Elements.OfType<SteelColumn>().Single(), member.Frame);
            Assert.Equal(0.4771, member.Parts[DesignCodePartType.CompressionDesigner].Ratio, 3);
        }

        /// <summary>
        /// The window's Design with its earthquake parameters as they start.
        /// </summary>
        static CodeDesignerBase Design(Structure structure, System.Func<Structure, CodeGroup, CodeDesignerBase> create) => StructuralDesignJobs.Design(structure, create, new TsEarthquakeInfoEc8());

        static void Load(Frame frame, LoadCaseStatic loadcase, float value, float distance)
        {
            frame.AddLoad(new TekilLoadsFrame(loadcase, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = value, LoadDistance = distance });
        }

        static Structure WithCases(out LoadCaseStatic dead, out LoadCaseStatic live)
        {
            var structure = new Structure(false, true);
            dead = new LoadCaseStatic("D") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            live = new LoadCaseStatic("L") { CaseType = LoadCaseType.Live, ExternalCase = false };
            structure.LoadManager.Add(dead, live);
            return structure;
        }

        /// <summary>
        /// The catalogue's IPE 300 beam and HEA 200 column of S235 apart in one model.
        /// </summary>
        static Structure CatalogueModel()
        {
            var structure = WithCases(out var dead, out var live);
            var beam = new SteelBeam(new Vector3d(1000, 0, 0), new Vector3d(7000, 0, 0), SectionDataBase.Getsection<ArcelorSection>("Flange", "IPE300"), MemberModels.Steel())
            {
                Start_Restrain = new NodeRestraint(true, true, true, true, false, false),
                End_Restrain = new NodeRestraint(false, true, true, false, false, false),
            };
            var column = new SteelColumn(new Vector3d(10000, 0, 0), new Vector3d(10000, 0, 4000), SectionDataBase.Getsection<ArcelorSection>("Flange", "HEA200"), MemberModels.Steel())
            {
                Start_Restrain = new NodeRestraint(true, true, true, false, false, true),
                End_Restrain = new NodeRestraint(true, true, false, false, false, false),
            };
            structure.AddElements(new StructureBaseElement[] { beam, column });
            Load(beam, dead, 10, 0.5f);
            Load(beam, live, 15, 0.5f);
            Load(column, dead, 200, 1);
            Load(column, live, 100, 1);
            return structure;
        }

        /// <summary>
        /// The portal with its end plate (ColumnToBeamAutoConnect's) and its left column's base
        /// plate (FoundationConnectionCreater's, on a concrete block).
        /// </summary>
        static Structure Portal(out ConnectionColumnToBeam1 endplate, out ConnectionCF1 foot, float load = 50)
        {
            var structure = WithCases(out var dead, out var live);
            var fixedFoot = new NodeRestraint(true, true, true, true, true, true);
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), MemberModels.Steel()) { Start_Restrain = fixedFoot };
            var column2 = new SteelColumn(new Vector3d(6000, 0, 0), new Vector3d(6000, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), MemberModels.Steel()) { Start_Restrain = fixedFoot };
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), MemberModels.Steel())
            {
                Start_Release = new FrameEndRelease { R2 = 0, R3 = 0 },
                End_Release = new FrameEndRelease { R2 = 0, R3 = 0 },
            };
            structure.AddElements(new StructureBaseElement[] { column, column2, beam });
            Load(beam, dead, load, 0.5f);
            Load(beam, live, load, 0.5f);
            endplate = new ConnectionColumnToBeam1 { Structure = structure };
            endplate.CreateConnection(column, beam);
            foot = new ConnectionCF1 { Structure = structure };
            foot.SetDefaults();
            foot.CreateConnection(new Frame[] { column }, new CuboidConcreteElement { Height = 500 });
            structure.AddElements(new StructureBaseElement[] { endplate, foot });
            return structure;
        }
    }
}
