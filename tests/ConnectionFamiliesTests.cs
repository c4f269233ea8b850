using System.Linq;
using Xunit;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Brace;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.Truses;
using ZENTEZO.Structures.Details;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;

namespace Tests
{
    // Families made from "Connections > Connection of a chosen family on the selected members"
    // (ConnectionCreateHelper.CreateWithElements) on the members in the order picked, in mm.
    public class ConnectionFamiliesTests
    {
        static readonly FrameSteelMaterial Steel = new FrameSteelMaterial("S235");
        static readonly WideFlangeSection Hea200 = new WideFlangeSection(190, 6.5f, 10, 200), Ipe240 = new WideFlangeSection(240, 6.2f, 9.8f, 120), Chord = new WideFlangeSection(100, 6, 8, 100);

        static T Make<T>(Structure structure, params Frame[] members) where T : DetailBase
        {
            structure.AddElements(members.Distinct().ToArray<StructureBaseElement>());
            return Assert.IsType<T>(ConnectionCreateHelper.CreateWithElements(typeof(T), structure, members));
        }

        static (double, double)[] Box(ZENTEZO.Structures.Connections.ConnectionParts.Part part)
        {
            var c = part.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).ToArray();
            return new[] { 0, 1, 2 }.Select(i => (System.Math.Round(c.Min(p => p[i]), 3), System.Math.Round(c.Max(p => p[i]), 3))).ToArray();
        }

        static (double, double, double)[] Points(System.Collections.Generic.IEnumerable<Vector3d> points) =>
            points.Select(p => (System.Math.Round(p.X, 3), System.Math.Round(p.Y, 3), System.Math.Round(p.Z, 3))).OrderBy(p => p).ToArray();

        // Two HEA200 columns 3000 high, each under an IPE240 (its bottom flange on the column's
        // top, axis at 3120) joined to it on the column's top (BeamConcreteColumnTopConnection):
        // numbering goes through (the anchors hold no column as their foundation) and marks every
        // member, the two identical columns one mark, the two identical beams another.
        [Fact]
        public void NumberingMarksTheMembersOfBeamOnColumnTopJoints()
        {
            var structure = new Structure(false, true);
            var frames = new[] { 0d, 6000d }.SelectMany(x =>
            {
                var column = new SteelColumn(new Vector3d(x, 0, 0), new Vector3d(x, 0, 3000), Hea200, Steel);
                var beam = new SteelBeam(new Vector3d(x - 3000, 5000, 3120), new Vector3d(x + 3000, 5000, 3120), Ipe240, Steel);
                structure.AddElements(new StructureBaseElement[] { Make<BeamConcreteColumnTopConnection>(structure, column, beam) });
                return new Frame[] { column, beam };
            }).ToArray();
            ZENTEZO.Structures.Namings.NamerManagerAssembly.NameStructure(structure, true);
            var marks = frames.Select(f => f.Naming.GetName()).ToArray();
            Assert.All(marks, m => Assert.Matches("[0-9]$", m));
            Assert.Equal((marks[0], marks[1]), (marks[2], marks[3]));
            Assert.NotEqual(marks[0], marks[1]);
        }

        // A brace (100 x 55) from the corner of an HEA200 column (face x 95) and an IPE240 beam
        // (bottom face z 2880) at 45°, picked as column, beam, brace for the two-frame families:
        // both are its main frames, the brace its one brace. The gusset on the column stops at the
        // beam's face (X -120, Chord2); the socket clears the column face (95 + 19.45) / 0.7071 =
        // 161.85 and the beam face (120 + 19.45) / 0.7071 = 197.21 along the brace, its bolt at
        // its middle, 251.31 along: (177.70, 0, 2822.30); the brace is cut parallel to the beam's
        // face, as far under it as its edge on the column's side (50 x √2 = 70.71 off its axis) is
        // a weld (4.1) off the column's face: z 3000 - (99.1 + 70.71) = 2830.19; the beam is not
        // cut.
        [Fact]
        public void TwoFrameBraceFamiliesTakeTheColumnAndTheBeamAsMainFrames()
        {
            foreach (var type in new[] { typeof(BraceConnectionTwoFrame), typeof(BraceConnectionTwoFrameWelded), typeof(BraceConnectionTwoFramePipe) })
            {
                var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), Hea200, Steel);
                var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), Ipe240, Steel);
                var brace = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(3000, 0, 0), new WideFlangeSection(100, 4.1f, 5.7f, 55), Steel);
                var structure = new Structure(false, true);
                structure.AddElements(new StructureBaseElement[] { column, beam, brace });
                var joint = Assert.IsAssignableFrom<ConnectionBraceBase>(ConnectionCreateHelper.CreateWithElements(type, structure, new StructureElement[] { column, beam, brace }));
                Assert.Equal(new Frame[] { column, beam, brace }, joint.mainFrame.Concat(joint.SubFrame));
                Assert.Equal(2, joint.mainFrame.Length);
                Assert.Empty(beam.Cuts.OfType<CutFrameEndGeneral>());
                if (joint is BraceConnectionTwoFrame twoframe)
                {
                    Assert.Equal((beam, -120d), (twoframe.BracePlate.Chord2, System.Math.Round(twoframe.BracePlate.PlatePoints.Max(p => p.X), 2)));
                    Assert.Equal(new[] { (177.7, 0d, 2822.3) }, Points(twoframe.BoltsSubFrame[0].AllBolts.Select(b => b.Point)).Select(p => (System.Math.Round(p.Item1, 2), p.Item2, System.Math.Round(p.Item3, 2))));
                    Assert.Equal(2830.19, System.Math.Round(brace.Cuts.OfType<CutFrameEndGeneral>().Single().CutPlane.Value.Origin.Z, 2));
                }
                else
                    Assert.Same(beam, ((BraceConnectionTwoFramePipe)joint).BracePlate.Chord2);
            }
        }

        // An RHS 100 x 100 brace (wall 5, its weld) into the corner of an HEA200 column (face x
        // 5905) and an IPE240 beam (bottom face z 2880) at 26.6°, 45° and 63.4° to the beam (tan
        // 1/2, 1, 2), picked as column, beam, brace: it is cut parallel to the face that takes
        // least of it while its section (50 either side of its axis) clears the other face a weld
        // off. At 26.6°, the beam's, z 2875, where its edge on the column's side (50 x √5 / 2 =
        // 55.9 under its axis) is at x 6000 - 2 x (125 - 55.9) = 5861.8; at 45°, the beam's, as
        // far under it as that edge (50 x √2 = 70.71 off its axis) is at x 5900: z 3000 - (100 +
        // 70.71) = 2829.29; at 63.4°, the column's, where its edge on the beam's side is at z
        // 2875: x 6000 - (125 / 2 + 55.9) = 5881.6. The gusset has an edge along each face, on the
        // column (the beam's face at X -120) or, picked beam first, on the beam (the column's at
        // X -95).
        [Fact]
        public void TwoFrameBraceStopsClearOfBothFacesAndItsGussetReachesBoth()
        {
            foreach (var (x, z, reach) in new[] { (4000d, 2000d, (5861.8, 2875d)), (4500, 1500, (5900, 2829.29)), (5000, 1000, (5881.6, 2875)) })
            foreach (var beamfirst in new[] { false, true })
            {
                var column = new SteelColumn(new Vector3d(6000, 0, 0), new Vector3d(6000, 0, 3000), Hea200, Steel);
                var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), Ipe240, Steel);
                var brace = new SteelBeam(new Vector3d(6000, 0, 3000), new Vector3d(x, 0, z), new RectanglePipeSection(100, 100, 5, 0, 0), Steel);
                var joint = Make<BraceConnectionTwoFrame>(new Structure(false, true), beamfirst ? beam : column, beamfirst ? column : beam, brace);
                var points = brace.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).ToArray();
                Assert.Equal(reach, (System.Math.Round(points.Max(p => p.X), 2), System.Math.Round(points.Max(p => p.Z), 2)));
                var outline = joint.BracePlate.PlatePoints.Select(p => (System.Math.Round(p.X, 3), System.Math.Round(p.Y, 3))).ToArray();
                Assert.Equal((2, 2), (outline.Count(p => p.Item2 == 0), outline.Count(p => p.Item1 == (beamfirst ? -95 : -120))));
            }
        }

        // Trusses of 100 x 100 members on an HEA200 column (the concrete families a 400 x 400
        // concrete one) 4000 high at x 8000, their chords drawn at its top, picked as column, then
        // each truss's top chord, bottom chord and a diagonal (the one-truss joints the first
        // truss's): the column-top joints (the two-top, its pipe, concrete, second and rectangle
        // sisters, the one-truss joint, its pipe and concrete sisters) stack their top plate (20,
        // 3910 to 3930) and bottom plates (20, 3930 to 3950) under the bottom chords' face (4000 -
        // 50), and the column is cut under the top plate: 4000 - 50 - 20 - 20 = 3910 long. The
        // two-truss joints (the six steel families as their concrete sister) lay each truss's
        // brace plate on its bottom chord's face (4050), welded to it, as thick as the diagonal's
        // thickest wall (8): 50 (brace position) + 100 (its depth) + 2 x 6 (welds) = 162 along
        // the diagonal, 50 + 6 = 56 beside it, at 45°: (162 + 56) x 0.7071 = 154.149 high (to
        // 4204.149) and 50 + 154.149 back from the column's axis, where the two end: x 7795.851 to
        // 8000 and 8000 to 8204.149.
        [Fact]
        public void ColumnTopTrussJointsCutTheColumnUnderTheirTopPlate()
        {
            Frame Member(double x1, double z1, double x2, double z2) => new SteelBeam(new Vector3d(x1, 0, z1), new Vector3d(x2, 0, z2), Chord, Steel);
            foreach (var type in new[] { typeof(TrussColumnTwoTopConnection), typeof(TrussColumnTwoTopConnectionPipe), typeof(TrussConcreteColumnTwoTopConnection), typeof(TrussColumnTwoTopConnection2), typeof(TrussColumnTwoRectangleTopConnection),
                typeof(TrussColumnTwoRectangleTopPipe), typeof(TrussColumnTopConnection), typeof(TrussColumnTopConnectionPipe), typeof(TrussConcreteColumnTopConnection), typeof(TrussConcreteColumnTopConnectionPipe) })
            {
                var (foot, top) = (new Vector3d(8000, 0, 0), new Vector3d(8000, 0, 4000));
                var column = type.Name.Contains("Concrete") ? new ConcreteColumn(foot, top, new RectangleSection(400, 400), new FrameConcreteMaterial(30250, 0.2f, 0, 0, "C25")) : (Frame)new SteelColumn(foot, top, Hea200, Steel);
                var members = new[] { column, Member(0, 4400, 8000, 4400), Member(0, 4000, 8000, 4000), Member(8000, 4000, 7600, 4400), Member(16000, 4400, 8000, 4400), Member(16000, 4000, 8000, 4000), Member(8000, 4000, 8400, 4400) };
                var structure = new Structure(false, true);
                structure.AddElements(members.ToArray<StructureBaseElement>());
                var joint = ConnectionCreateHelper.CreateWithElements(type, structure, typeof(TrussColumnTwoTopConnectionBase).IsAssignableFrom(type) ? members : members.Take(4).ToArray());
                Assert.IsType(type, joint);
                Assert.Equal(new[] { (3910d, 3930d), (3930d, 3950d) }, joint.Parts.OfType<ZENTEZO.Structures.Connections.ConnectionParts.EndPlate.PartPlateFrameEndRectangle>().Select(p => Box(p)[2]).Distinct().OrderBy(z => z));
                Assert.Equal(3910, column.CutLength, 6);
                if (joint is TrussColumnTwoTopConnectionBase two)
                {
                    var plates = joint.Parts.OfType<ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets.TrussColumnTopBracePlate>().ToArray();
                    Assert.Equal(new[] { (8f, two.BottomFrame1, (4050d, 4204.149)), (8f, two.BottomFrame2, (4050d, 4204.149)) }, plates.Select(p => (p.Thickness, (Frame)joint.Welds.OfType<ZENTEZO.Structures.Connections.Connectors.Welds.Weld>().Single(w => w.WeldedPart == p).MainPart, Box(p)[2])));
                    Assert.Equal(new[] { (7795.851, 8000d), (8000d, 8204.149) }, plates.Select(p => Box(p)[0]));
                }
            }
        }

        // Trusses of 100 x 100 members (web 6, flanges 8) at z 4000. The two-plate joint on a
        // chord and two verticals (x 2000 and 4000): a gusset for each, as the single gusset
        // joint lays its one, on the chord's face (z 4050), 3/4" = 19.05 past it plus 100 + 2 x 6
        // (depth, weld: thinnest wall) high (to 4181.05), 50 + 6 + 100 / 4 = 81 either side of its
        // vertical. The end plate splice of two chords meeting at x 6000: each end closed by a
        // plate of the end plate defaults (20 thick, 100 wide, 100 + 2 x 20 = 140 long), back to
        // back (x 5980 to 6000, 6000 to 6020), each chord cut at its plate (6000 - 20 = 5980
        // long), 2 x 2 M20 x 65 (grip 20 + 20 + 25) at the first plate's mid plane (x 5990), 100 /
        // 4 = 25 off the web, (100 - 8) / 2 = 46 off the axis. The pipe two-top joint of two
        // trusses on an HEA200 column at x 8000, picked as column, then each truss's top chord,
        // bottom chord and a diagonal: the two-top joint's set, its top plate of the end plate
        // defaults (190 + 2 x 20 = 230 by 200, 20 thick) on the column cut down 50 + 20 + 20 = 90
        // under the chords (3910 to 3930), each bottom plate on its half (x 7885 to 8000, 8000 to
        // 8115; 3930 to 3950), the edge plates over the axis (x 7980 to 8000, 8000 to 8020, 200
        // high) bolted by 2 x 2 M20 x 65 33 in from their edges (y -/+ 67, z 3983, 4117); after
        // Edit > Update twice with a chord selected, its 4 chord welds (to the bottom and brace
        // plates) and its bolts, those and each bottom plate's 2 on the top plate (x 8000 -/+
        // 57.5, y -/+ 67, z 3940), as laid.
        // The two-sided truss joints, whose limbs and brace plates nothing fills, make nothing.
        // On a UPN 160 chord and an L 80 x 8 diagonal from it, of the catalogue's rows or of their
        // shapes, the gusset joint's gusset and the pipe joint's brace plate are as thick as a
        // brace's gusset, the diagonal's thickest wall rounded up: 8. On a 114 x 120 I chord (web
        // 5, flanges 8) at z 5000 and an IPE 200 diagonal at 45° from x 3000 (the two-plate
        // joint's with a box 80 x 80 x 6.3 diagonal from there too), the gusset joint's gusset,
        // the two-plate joint's for the IPE and the pipe and bolted joints' brace plates alike: 9
        // thick, on the chord's face (5057), its top 19.05 + 200 (the diagonal's depth) + 2 x 5.6
        // = 230.25 past it along the diagonal, 100 + 5 + 30 = 135 either side of it: H 258.3,
        // points (-133.9, 0) (124.4, 258.3) (315.3, 67.4) (247.9, 0), z 5057 to 5315.3.
        [Fact]
        public void TrussFamiliesLayTheirPartsAsTheirSisters()
        {
            Frame Member(double x1, double z1, double x2, double z2) => new SteelBeam(new Vector3d(x1, 0, z1), new Vector3d(x2, 0, z2), Chord, Steel);
            var plates = Make<TrussConnectionTwoPlate>(new Structure(false, true), Member(0, 4000, 6000, 4000), Member(2000, 4000, 2000, 5000), Member(4000, 4000, 4000, 5000));
            Assert.Equal(new[] { (1919d, 2081d, 4050d, 4181.05), (3919d, 4081d, 4050d, 4181.05) }, new[] { plates.BracePlate1, plates.BracePlate2 }.Select(p => Box(p)).Select(b => (b[0].Item1, b[0].Item2, b[2].Item1, b[2].Item2)));

            var chords = new[] { Member(0, 4000, 6000, 4000), Member(6000, 4000, 12000, 4000) };
            var splice = Make<TrussSpliceEndPlate>(new Structure(false, true), chords);
            Assert.Equal(("PL20x100x140", (5980d, 6000d), (6000d, 6020d)), (splice.EndPlate1.GetSectionString(), Box(splice.EndPlate1)[0], Box(splice.EndPlate2)[0]));
            Assert.Equal(new[] { 5980d, 5980d }, chords.Select(c => System.Math.Round(c.CutLength, 6)));
            var bolts = splice.Bolts.Cast<ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltFrameEndPlate>().Single().AllBolts;
            Assert.Equal(new[] { (5990d, -25d, 3954d), (5990d, -25d, 4046d), (5990d, 25d, 3954d), (5990d, 25d, 4046d) }, Points(bolts.Select(b => b.Point)));
            Assert.All(bolts, b => Assert.Equal(65f, b.Length));

            var column = new SteelColumn(new Vector3d(8000, 0, 0), new Vector3d(8000, 0, 4000), Hea200, Steel);
            var two = Make<TrussColumnTwoTopConnectionPipe>(new Structure(false, true), column, Member(0, 4400, 8000, 4400), Member(0, 4000, 8000, 4000), Member(8000, 4000, 7600, 4400),
                Member(16000, 4400, 8000, 4400), Member(16000, 4000, 8000, 4000), Member(8000, 4000, 8400, 4400));
            Assert.Equal(new[] { new[] { (7885d, 8115d), (3910d, 3930d) }, new[] { (7885d, 8000d), (3930d, 3950d) }, new[] { (8000d, 8115d), (3930d, 3950d) }, new[] { (7980d, 8000d), (3950d, 4150d) }, new[] { (8000d, 8020d), (3950d, 4150d) } },
                new ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate[] { two.ColumnTopPlate, two.TrussBottomPlate1, two.TrussBottomPlate2, two.EdgePlate1, two.EdgePlate2 }.Select(p => new[] { Box(p)[0], Box(p)[2] }));
            Assert.Equal(new[] { (7990d, -67d, 3983d), (7990d, -67d, 4117d), (7990d, 67d, 3983d), (7990d, 67d, 4117d) }, Points(two.BoltEdgePlateEdgePlate.AllBolts.Select(b => b.Point)));
            two.Structure.AddElements(new StructureBaseElement[] { two }); // the chooser adds it to the model
            ZENTEZO.Structures.Updaters.Updater.UpdateObjectTree(new object[] { two.BottomFrame1 });
            ZENTEZO.Structures.Updaters.Updater.UpdateObjectTree(new object[] { two.BottomFrame1 });
            Assert.Equal(new object[] { 4, (7942.5, -67d, 3940d), (7942.5, 67d, 3940d), (7990d, -67d, 3983d), (7990d, -67d, 4117d), (7990d, 67d, 3983d), (7990d, 67d, 4117d), (8057.5, -67d, 3940d), (8057.5, 67d, 3940d) },
                new object[] { two.Welds.Length }.Concat(Points(two.Bolts.SelectMany(b => b.Calculate3dBoltPositions())).Cast<object>()));

            foreach (var type in new[] { typeof(TrussConnectionTwoSide), typeof(TrussConnectionBoltedTwoSide) })
            {
                var members = new[] { Member(0, 4000, 6000, 4000), Member(2000, 4000, 2000, 5000), Member(2000, 4000, 3000, 5000) };
                var structure = new Structure(false, true);
                structure.AddElements(members);
                Assert.Null(ConnectionCreateHelper.CreateWithElements(type, structure, members));
            }

            float Gusset(System.Type type, bool shape)
            {
                SectionDesigner.GeometricSection Catalogue(string group, string name) { var row = ZENTEZO.Structures.DataBases.SectionDataBase.Getsection<ZENTEZO.Structures.DataBases.ArcelorSection>(group, name); return shape ? (SectionDesigner.GeometricSection)row.CreateCopy() : row; }
                var members = new Frame[] { new SteelBeam(new Vector3d(0, 0, 4000), new Vector3d(4000, 0, 4000), Catalogue("Tapper_Channel", "UPN160"), Steel), new SteelBeam(new Vector3d(2000, 0, 4000), new Vector3d(3000, 0, 5000), Catalogue("Angle", "L80X8"), Steel) };
                var structure = new Structure(false, true);
                structure.AddElements(members);
                return ConnectionCreateHelper.CreateWithElements(type, structure, members).Parts.OfType<ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets.BraceGusset>().Single().Thickness;
            }
            Assert.Equal(new[] { 8f, 8f, 8f, 8f }, new[] { false, true }.SelectMany(shape => new[] { Gusset(typeof(TrussConnection), shape), Gusset(typeof(TrussConnectionPipe), shape) }));

            Frame[] Diagonals() => new Frame[] { new SteelBeam(new Vector3d(0, 0, 5000), new Vector3d(9000, 0, 5000), new WideFlangeSection(114, 5, 8, 120), Steel), new SteelBeam(new Vector3d(3000, 0, 5000), new Vector3d(4200, 0, 6200), new WideFlangeSection(200, 5.6f, 8.5f, 100), Steel),
                new SteelBeam(new Vector3d(3000, 0, 5000), new Vector3d(1800, 0, 6200), new RectanglePipeSection(80, 80, 6.3f, 0, 0), Steel) };
            var laid = new object[] { 258.3, (-133.9, 0d), (124.4, 258.3), (315.3, 67.4), (247.9, 0d), (5057d, 5315.3), 9f };
            Assert.Equal(laid.Concat(laid).Concat(laid).Concat(laid), new ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets.BraceGusset[] { Make<TrussConnection>(new Structure(false, true), Diagonals().Take(2).ToArray()).BracePlate, Make<TrussConnectionTwoPlate>(new Structure(false, true), Diagonals()).BracePlate1, Make<TrussConnectionPipe>(new Structure(false, true), Diagonals().Take(2).ToArray()).BracePlate, Make<TrussConnectionBolted>(new Structure(false, true), Diagonals().Take(2).ToArray()).BracePlate }
                .SelectMany(g => new object[] { System.Math.Round((double)g.Height, 1) }.Concat(g.PlatePoints.Select(p => (object)(System.Math.Round(p.X, 1), System.Math.Round(p.Y, 1)))).Concat(new object[] { (System.Math.Round(Box(g)[2].Item1, 1), System.Math.Round(Box(g)[2].Item2, 1)), g.Thickness })));
        }

        // A gusset on a chord (100 x 100, x 0 to 6000 at z 4000) for two diagonals from x 3000 on
        // it, one to (4000, 5000), one to (2000, 5000): its two main axes run along the two
        // diagonals, (1, 0, 1) and (-1, 0, 1) over √2 = 0.7071.
        [Fact]
        public void BraceGussetMainAxesRunAlongItsDiagonals()
        {
            Frame Member(double x1, double z1, double x2, double z2) => new SteelBeam(new Vector3d(x1, 0, z1), new Vector3d(x2, 0, z2), Chord, Steel);
            var gusset = new ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets.BraceGusset(Member(0, 4000, 6000, 4000), new[] { Member(3000, 4000, 4000, 5000), Member(3000, 4000, 2000, 5000) });
            gusset.Create();
            Assert.Equal(new[] { (-0.7071, 0d, 0.7071), (0.7071, 0d, 0.7071) }, gusset.mainaxes.Select(a => a.Direction.Normalize()).Select(d => (System.Math.Round(d.X, 4), System.Math.Round(d.Y, 4), System.Math.Round(d.Z, 4))).OrderBy(d => d));
        }

        // A truss's chord (100 x 100, x 0 to 4000 at z 4000) and a vertical on it at x 2000:
        // the pipe and the bolted truss joints made on them and then made again (as an update
        // does) keep their one brace plate among their parts.
        [Fact]
        public void PipeAndBoltedTrussJointsKeepTheirBracePlateWhenMadeAgain()
        {
            Frame[] Members() => new Frame[] { new SteelBeam(new Vector3d(0, 0, 4000), new Vector3d(4000, 0, 4000), Chord, Steel), new SteelBeam(new Vector3d(2000, 0, 4000), new Vector3d(2000, 0, 5000), Chord, Steel) };
            var pipe = Make<TrussConnectionPipe>(new Structure(false, true), Members());
            var bolted = Make<TrussConnectionBolted>(new Structure(false, true), Members());
            pipe.SetPartsInner();
            bolted.SetPartsInner();
            Assert.Equal(new object[] { pipe.BracePlate, bolted.BracePlate }, new DetailBase[] { pipe, bolted }.Select(j => j.GetAllElements().OfType<ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets.BraceGusset>().SingleOrDefault()));
        }

        // The radial top plate on an HEA200 column in a metre model: 20 mm, 0.02 thick.
        [Fact]
        public void RadialTopPlateIsTwentyMillimetresInTheModelsUnit()
        {
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3), new WideFlangeSection(0.19f, 0.0065f, 0.01f, 0.2f), Steel);
            Assert.Equal(0.02f, Make<ColumnTopPlateRadialDetail>(new Structure(false, true) { LengthUnit = "M" }, column).ColumnTopPlate.Thickness);
        }
    }
}
