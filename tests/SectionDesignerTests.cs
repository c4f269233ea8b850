using System;
using System.Linq;
using SectionDesigner.Calculater;
using Xunit;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.DataBases;
using SectionDesigner.GroupSections;
using ZENTEZO.Structures.FrameSections.GroupSections;
using ZENTEZO.Structures.FrameSections.SingleSections;

namespace Tests
{
    public class SectionPropertiesTests
    {
        // A 100 wide, 200 high rectangle (mm): A = bh = 20000, I about x = bh³/12 = 66.67e6,
        // about y = hb³/12 = 16.67e6, shear area 5/6 A; worked out again in cm: Wpl about x
        // = bh²/4 = 1000 cm³, about y = hb²/4 = 500 cm³.
        [Fact]
        public void RectangleFromItsDimensions()
        {
            var section = new RectangleSection(100, 200);

            Assert.Equal(20000, section.A, 0.1);
            Assert.Equal(200.0 * 100 * 100 * 100 / 12, section.I33, 10.0);
            Assert.Equal(100.0 * 200 * 200 * 200 / 12, section.I22, 10.0);
            Assert.Equal(20000 * 5 / 6.0, section.Av2, 5.0);

            var cm = SectionCalculater.CalculateAndAssing(section, CalculateMetric.mm, CalculateMetric.cm);
            Assert.Equal(200.0, section.Area, 1e-3);
            Assert.Equal(1000.0, section.PlasticModulusY, 0.01);
            Assert.Equal(500.0, section.PlasticModulusZ, 0.01);
            Assert.Equal(0, cm.Ixy, 1e-6);
        }

        // I 200 high, flanges 100 x 10, web 10 thick: A = 2·1000 + 180·10 = 3800,
        // Ix = (100·200³ − 90·180³)/12 = 22 926 667, Iy = 2·10·100³/12 + 180·10³/12 = 1 681 667,
        // Wpl x = 2·1000·95 + 2·900·45 = 271 000, Wpl y = 2·10·100²/4 + 180·10²/4 = 54 500,
        // elastic modulus about x = Ix / 100.
        [Fact]
        public void WideFlangeFromItsDimensions()
        {
            var section = new WideFlangeSection(200, 10, 10, 100);
            Assert.Equal(3800.0, section.Area, 0.1);
            Assert.Equal(22926667.0, section.MomentOfInertiaY, 10.0);
            Assert.Equal(1681667.0, section.MomentOfInertiaZ, 10.0);
            Assert.Equal(229266.7, section.ElasticModulusY, 0.5);

            var p = SectionCalculater.CalculateAndAssing(section, CalculateMetric.mm, CalculateMetric.mm);
            Assert.Equal(271000, p.Wplx, 0.5);
            Assert.Equal(54500, p.Wply, 0.5);
            Assert.Equal(271000, section.Z22, 0.5);
        }

        // An I built of three plates: web 10 x 200, flanges 200 x 10 docked on its ends (centres
        // at ±105): A = 6000, Iy = 10·200³/12 + 2(200·10³/12 + 2000·105²) = 50 800 000,
        // Iz = 200·10³/12 + 2·10·200³/12 = 13 350 000, Wpl,y = 2·2000·105 + 2·1000·50 = 520 000.
        [Fact]
        public void BuiltUpSectionFromItsParts()
        {
            var top = new GroupSectionPart(new RectangleSection(200, 10)) { DockY = PartsDockY.Bottom, TranslateY = 100 };
            var bottom = new GroupSectionPart(new RectangleSection(200, 10)) { DockY = PartsDockY.Top, TranslateY = -100 };
            var section = new GeneralSteelGroupSection(new GroupSectionPart(new RectangleSection(10, 200)), top, bottom);
            Assert.Equal(6000, section.Area, 0.1);
            Assert.Equal(50800000, section.MomentOfInertiaY, 10.0);
            Assert.Equal(13350000, section.MomentOfInertiaZ, 10.0);
            Assert.Equal(520000, section.PlasticModulusY, 1.0);
            Assert.Equal(220, section.GetBound().Height, 1e-6);
        }

        // A channel 200 x 75 with an 8.5 web and 11.5 flanges (sharp corners): A = 2·75·11.5 +
        // 177·8.5 = 3229.5, Iy = 75·200³/12 − 66.5·177³/12 = 19 270 167; the catalogue's UPN 200
        // and CHS 114.3 x 5 have their outlines (200 x 75, and 114.3 across).
        [Fact]
        public void ChannelsAndPipesHaveTheirOutlines()
        {
            var channel = new ChannelSection(200, 8.5f, 11.5f, 75);
            Assert.Equal(3229.5, channel.Area, 0.1);
            Assert.Equal(19270167, channel.MomentOfInertiaY, 5.0);
            // What a connection reads of any section: its height and width, flange and web.
            SectionDesigner.GeometricSection any = channel;
            Assert.Equal((200.0, 75.0, 75.0, 8.5), (any.Height, any.Width, any.FlangeWidth, any.WebThickness));
            var upn = SectionDataBase.Getsection<ArcelorSection>("Tapper_Channel", "UPN200");
            var chs = SectionDataBase.Getsection<ArcelorSection>("Pipe", "CHS114.3X5");
            Assert.Equal((200f, 75f, 114.3f), (upn.GetBound().Height, upn.GetBound().Width, chs.GetBound().Width));
        }

        // Four L 100 x 10 (sharp corners) with their heels on the corners of a 300 x 300 square,
        // legs inwards: A = 4·1900 = 7600; about either axis an angle gives, from its heel line
        // 150 away, 3 363 333 − 300·54 500 + 150²·1900 = 29 763 333, so I = 119 053 333.
        [Fact]
        public void FourAnglesFromTheirParts()
        {
            var section = new SteelGroupSectionFourAngels(new AnglesSection(100, 100, 10), 150, 150);
            Assert.Equal((7600.0, 300f, 300f), (Math.Round(section.Area), section.GetBound().Width, section.GetBound().Height));
            Assert.Equal(119053333, section.MomentOfInertiaY, 5.0);
            Assert.Equal(119053333, section.MomentOfInertiaZ, 5.0);

            // A copy (as a member's design takes it) laid out again with its heels 100 from the
            // axes: 3 363 333 − 200·54 500 + 100²·1900 = 11 463 333 an angle; the group keeps its own.
            var copy = (SteelGroupSectionFourAngels)section.CreateCopy();
            copy.AraMesafeX = 100;
            copy.UpdateSection();
            Assert.Equal(45853333, copy.MomentOfInertiaY, 5.0);
            Assert.Equal(119053333, section.MomentOfInertiaY, 5.0);

            // Reversed: each angle turned, then mirrored, so its x leg points outwards:
            // 3 363 333 + 300·54 500 + 150²·1900 = 62 463 333 an angle about the vertical axis.
            var reversed = new SteelGroupSectionFourAngelsTers(new AnglesSection(100, 100, 10), 150, 150);
            Assert.Equal(249853333, reversed.MomentOfInertiaZ, 5.0);
            Assert.Equal(119053333, reversed.MomentOfInertiaY, 5.0);
            Assert.Equal(500f, reversed.GetBound().Width);
        }

        // An angle chosen for a four-angle group lays all four parts again: four L 50 x 5 (sharp
        // corners) have A = 4(50·5 + 45·5) = 1900.
        [Fact]
        public void FourAnglesTakeTheAngleChosenForThem()
        {
            foreach (var section in new ZENTEZO.Structures.FrameSections.GroupSections.SteelGroupSection[] { new SteelGroupSectionFourAngels(new AnglesSection(100, 100, 10), 150, 150), new SteelGroupSectionFourAngelsTers(new AnglesSection(100, 100, 10), 150, 150) })
            {
                section.SetDominantSection(new AnglesSection(50, 50, 5), 0);
                Assert.Equal(1900.0, Math.Round(section.Area));
            }
        }

        // Two channels 100 x 50, web 5, flanges 10 (sharp corners), back to back 10 apart: one has
        // A = 1000 + 400 = 1400, I about x = (50·100³ − 45·80³)/12 = 2 246 667, and about its back
        // 2·10·50³/3 + 80·5³/3 = 836 667 with a first moment of 26 000; its back 5 from the
        // axis gives 836 667 + 2·5·26 000 + 25·1400 = 1 131 667, so A = 2800,
        // Iy = 4 493 333 and Iz = 2 263 333 for the pair.
        [Fact]
        public void DoubleChannelFromItsParts()
        {
            var section = new SteelGroupSectionDoubleChannel(new ChannelSection(100, 5, 10, 50), 10);
            section.SetGussetPlateThickness(10);
            Assert.Equal((2800.0, 110f, 100f), (Math.Round(section.Area), section.GetBound().Width, section.GetBound().Height));
            Assert.Equal(4493333, section.MomentOfInertiaY, 5.0);
            Assert.Equal(2263333, section.MomentOfInertiaZ, 5.0);

            // The general double section lays the same pair from its base section.
            var general = new GeneralDoubleSection(new ChannelSection(100, 5, 10, 50), 10);
            Assert.Equal(4493333, general.MomentOfInertiaY, 5.0);
            Assert.Equal(2263333, general.MomentOfInertiaZ, 5.0);
        }

        // The same channels four round a 10 plate: the pair above, and the pair turned a quarter
        // turn, their backs 10 clear of the first pair (60 from the centre): about the horizontal
        // axis one gives 836 667 + 2·60·26 000 + 60²·1400 = 8 996 667, about the vertical 2 246 667.
        // So A = 5600, Iy = 4 493 333 + 17 993 333, Iz = 2 263 333 + 4 493 333. A 100 x 60 x 5 tube
        // (A = 1500, I = (100·60³ − 90·50³)/12 = 862 500 and (60·100³ − 50·90³)/12 = 1 962 500) on
        // the pair 10 apart: its centre 80 up, so Iy = 4 493 333 + 862 500 + 1500·80² − 120 000²/4300.
        [Fact]
        public void FourChannelsAndChannelsWithATubeFromTheirParts()
        {
            var four = new FourChannel(new ChannelSection(100, 5, 10, 50), 10);
            four.SetGussetPlateThickness(10);
            Assert.Equal((5600.0, 110f, 220f), (Math.Round(four.Area), four.GetBound().Width, four.GetBound().Height));
            Assert.Equal(22486667, four.MomentOfInertiaY, 5.0);
            Assert.Equal(6756667, four.MomentOfInertiaZ, 5.0);

            var tube = new SteelGroupSectionDoubleChannelTube(new ChannelSection(100, 5, 10, 50), 10);
            tube.SetDominantSection(new RectanglePipeSection(100, 60, 5, 0, 0), 1);
            tube.UpdateSection();
            Assert.Equal((4300.0, 110f, 160f), (Math.Round(tube.Area), tube.GetBound().Width, tube.GetBound().Height));
            Assert.Equal(11606996, tube.MomentOfInertiaY, 5.0);
            Assert.Equal(4225833, tube.MomentOfInertiaZ, 5.0);

            // Its editor's spacing, 20: each channel's back 10 out, 836 667 + 2·10·26 000 + 10²·1400.
            tube.SpaceX = 20;
            Assert.Equal(2 * 1496667 + 1962500, tube.MomentOfInertiaZ, 5.0);
        }

        // Two L 100 x 100 x 10 (sharp corners; A = 1900, first moment about a heel line 54 500, I
        // about it 3 363 333) back to back 10 apart: about the vertical axis one gives
        // 3 363 333 + 2·5·54 500 + 5²·1900 = 3 955 833, about its centroid 3 363 333 − 54 500²/1900.
        // A welded I of plates, flanges 200 x 10 on top and 200 x 20 below, web 300 x 8: A = 8400,
        // its centroid 39.29 below the web's middle, so I = 16 667 + 2000·155² + 18·10⁶ + 133 333
        // + 4000·160² − 8400·39.29² = 155 635 714 and 6 666 667 + 12 800 + 13 333 333 about y.
        [Fact]
        public void DoubleAnglesAndWeldedIFromTheirPlates()
        {
            var angles = new SteelGroupSectionDoubleAngels(new AnglesSection(100, 100, 10), 10);
            Assert.Equal((3800.0, 210f, 100f), (Math.Round(angles.Area), angles.GetBound().Width, angles.GetBound().Height));
            Assert.Equal(7911667, angles.MomentOfInertiaZ, 5.0);
            Assert.Equal(3600088, angles.MomentOfInertiaY, 5.0);

            var welded = new SteelGroupSectionWeldedWideFlange { B1 = 200, T1 = 10, T2 = 8, T3 = 20, B2 = 300 };
            welded.UpdateSection();
            Assert.Equal((8400.0, 200f, 330f), (Math.Round(welded.Area), welded.GetBound().Width, welded.GetBound().Height));
            Assert.Equal(155635714, welded.MomentOfInertiaY, 5.0);
            Assert.Equal(20012800, welded.MomentOfInertiaZ, 5.0);
        }

        // Two L 100 x 100 x 10 (sharp corners), the second turned a quarter turn 200 above the
        // first: a channel 200 high with 100 x 10 flanges and a 10 web, so I = (100·200³ − 90·180³)/12.
        // A 100 x 200 x 10 tube (A = 5600, I = (100·200³ − 80·180³)/12 = 27 786 667) with an
        // L 50 x 50 x 5 round each corner, 10 clear of its top and bottom: each angle's flat leg
        // (250) 112.5 from the axis and upright leg (5 x 45) 87.5: 520.8 + 250·112.5² + 37 968.8
        // + 225·87.5² = 4 925 208 an angle, so I = 27 786 667 + 4·4 925 208 and A = 7500.
        [Fact]
        public void AnglesOnTwoSidesAndRoundATubeFromTheirParts()
        {
            var channel = new SteelGroupSectionDoubleAngelsTwoSide(new AnglesSection(100, 100, 10), 0, 200);
            Assert.Equal((3800.0, 100f, 200f), (Math.Round(channel.Area), channel.GetBound().Width, channel.GetBound().Height));
            Assert.Equal(22926667, channel.MomentOfInertiaY, 5.0);

            var tube = new SteelGroupSectionDoubleAngelsRectangle(new RectanglePipeSection(100, 200, 10, 0, 0), new AnglesSection(50, 50, 5), 0, 10);
            Assert.Equal((7500.0, 110f, 230f), (Math.Round(tube.Area), tube.GetBound().Width, tube.GetBound().Height));
            Assert.Equal(47487500, tube.MomentOfInertiaY, 5.0);
        }

        // A cross of four I 200 x 100 (web and flanges 10; A = 3800, I = 22 926 667 and 1 681 667):
        // two turned a quarter turn back to back on the horizontal axis (centres 100 out), two
        // upright 150 above and below. About the horizontal axis 2·1 681 667 + 2(22 926 667 +
        // 3800·150²) = 220 216 667, about the vertical 2(22 926 667 + 3800·100²) + 2·1 681 667.
        [Fact]
        public void CrossOfWideFlangesFromItsParts()
        {
            var cross = new SteelGroupSectionHac2 { MainWideFlange = new WideFlangeSection(200, 10, 10, 100), SideWideFlange = new WideFlangeSection(200, 10, 10, 100), HHalf = 150 };
            cross.UpdateSection();
            Assert.Equal((15200.0, 400f, 500f), (Math.Round(cross.Area), cross.GetBound().Width, cross.GetBound().Height));
            Assert.Equal(220216667, cross.MomentOfInertiaY, 5.0);
            Assert.Equal(125216667, cross.MomentOfInertiaZ, 5.0);
        }

        // Two channels 200 x 75, web 8.5, flanges 11.5 (sharp corners; A = 3229.5, I = 19 270 167,
        // about the back 2·11.5·75³/3 + 177·8.5³/3 = 3 270 608 with a first moment of 71 081.6)
        // welded toe to toe: a box 150 x 200, A = 6459, Iy = 2·19 270 167, and about the middle
        // 75 from each back 2(3 270 608 − 2·75·71 081.6 + 75²·3229.5) = 21 548 604.
        // A haunch: I 200 x 100 (web and flanges 10; A = 3800, I = 22 926 667), under it a
        // 10 x 100 gusset and a 100 x 10 plate: A = 5800, centres 0, −150, −205, so
        // I = 22 926 667 + 833 333 + 8333 + 1000·150² + 1000·205² − 355 000²/5800 = 66 564 885.
        [Fact]
        public void WeldedDoubleChannelAndHaunchFromTheirParts()
        {
            var welded = new GroupSectionDoubleChannelWelded(new ChannelSection(200, 8.5f, 11.5f, 75));
            Assert.Equal((6459.0, 150f, 200f), (Math.Round(welded.Area), welded.GetBound().Width, welded.GetBound().Height));
            Assert.Equal(38540333, welded.MomentOfInertiaY, 10.0);
            Assert.Equal(21548604, welded.MomentOfInertiaZ, 10.0);
            // A copy (as a member's design takes it) given another channel leaves the group's own.
            var copy = (GroupSectionDoubleChannelWelded)welded.CreateCopy();
            copy.Channel = new ChannelSection(100, 5, 10, 50);
            Assert.Equal(200f, welded.Channel.H);

            var haunch = new HaunchSection(new WideFlangeSection(200, 10, 10, 100), 100, 10, 10, 100);
            Assert.Equal((5800.0, 310f), (Math.Round(haunch.Area), haunch.GetBound().Height));
            Assert.Equal(66564885, haunch.MomentOfInertiaY, 10.0);
        }

        // EN 1993-1-1 Table 5.2 for S235 (ϵ = 1): an I 400 x 250, web and flanges 10, in bending
        // alone has flange outstands c / t = 120 / 10 = 12 between 10ϵ and 14ϵ, class 3 (web
        // 380 / 10 = 38 ≤ 72ϵ). An I 600 x 200, web 8, flanges 20 (A = 12 480) has a web
        // 560 / 8 = 70 ≤ 72ϵ, class 1 in bending, but under Ned = −A·fy (α = ψ = 1) 70 > 42ϵ:
        // class 4.
        [Fact]
        public void SectionClassifierGivesTheClassOfTable52()
        {
            var steel = new ZENTEZO.Structures.Materials.FrameSteelMaterial("S235") { E = 210000, PoissonRatio = 0.3f, fy = 235, fu = 360 };
            var classify = (Func<SectionDesigner.GeometricSection, double?, SectionDesigner.Design.SectionClassEc3>)((s, n) => Designer.Steel.Eurocode.SectionClassifierEc3.CalculateEc3SectionType(s, steel, n, 0.001));
            Assert.Equal(SectionDesigner.Design.SectionClassEc3.Class3, classify(new WideFlangeSection(400, 10, 10, 250), null));
            var deep = new WideFlangeSection(600, 8, 20, 200);
            Assert.Equal(SectionDesigner.Design.SectionClassEc3.Class1, classify(deep, null));
            Assert.Equal(SectionDesigner.Design.SectionClassEc3.Class4, classify(deep, -12480 * 235.0));
        }

        // A channel 200 x 110, web 6, flanges 8, root 10, S235 (ϵ = 1), in bending alone: flange
        // c / t = (110 − 6 − 10) / 8 = 11.75, between 10ϵ and 14ϵ: class 3 (web
        // (200 − 16 − 20) / 6 = 27.3 ≤ 72ϵ).
        [Fact]
        public void ChannelWithSlenderFlangeIsClass3()
        {
            var steel = new ZENTEZO.Structures.Materials.FrameSteelMaterial("S235") { E = 210000, PoissonRatio = 0.3f, fy = 235, fu = 360 };
            var channel = new ChannelSection(200, 6, 8, 110) { r1 = 10 };
            Assert.Equal(SectionDesigner.Design.SectionClassEc3.Class3, Designer.Steel.Eurocode.SectionClassifierEc3.CalculateEc3SectionType(channel, steel, null, 0.001));
        }

        // The section selector lists a group by size: the numbers in the names compare as numbers.
        [Fact]
        public void SelectorOrdersSectionNamesBySize()
        {
            var names = new[] { "IPE 100", "L 100x10", "IPE 80", "L 100x8", "HEA 120" };
            Assert.Equal(new[] { "HEA 120", "IPE 80", "IPE 100", "L 100x8", "L 100x10" }, names.OrderBy(n => n, SectionDesigner.SectionGroup.NameBySize));
        }

        // Cold-formed lipped channel 200 x 70 x 20 x 2 with sharp bends: web 2 x 200, flanges
        // 68 x 2 at y = ±99, lips 2 x 18 at y = ±89: A = 400 + 272 + 72 = 744,
        // Iy = 2·200³/12 + 2(68·2³/12 + 136·99²) + 2(2·18³/12 + 36·89²) = 4 571 552.
        // Its centre line is 198 + 2·68 + 2·19 = 372 long: It = 372·2³/3 = 992.
        [Fact]
        public void ColdFormedLippedChannelFromItsDimensions()
        {
            var section = new ZENTEZO.Structures.FrameSections.ColdForm.LippedChannelColdForm { H = 200, Büst = 70, Balt = 70, C = 20, Thickness = 2 };
            section.UpdateSection();
            Assert.Equal(744, section.Area, 0.01);
            Assert.Equal(4571552, section.MomentOfInertiaY, 2.0);
            Assert.Equal(992, section.TorsionConstant, 0.01);
            Assert.Equal((70f, 200f), (section.GetBound().Width, section.GetBound().Height));

            // The cold-form editor gives a size to a copy: 100 more web is 200 more area.
            var copy = (ZENTEZO.Structures.FrameSections.ColdForm.LippedChannelColdForm)section.CreateCopy();
            copy.H = 300;
            copy.UpdateSection();
            Assert.Equal((944f, 744f), ((float)Math.Round(copy.Area, 2), (float)Math.Round(section.Area, 2)));
        }

        // An L 100 x 100 x 10 from its outline: A = 1900, centroid 54500/1900 = 28.684 from each
        // back, Ix = Iy = 3 363 333 − 1900·28.684² = 1 800 044, Ixy = 497 500 − 1900·28.684² = −1 065 789;
        // principal values Ix ∓ Ixy at 45°.
        [Fact]
        public void AngleOutlineHasItsProductAndPrincipalAxes()
        {
            var angle = new SectionPolygon(new[] { new Vector2d(0, 0), new Vector2d(100, 0), new Vector2d(100, 10), new Vector2d(10, 10), new Vector2d(10, 100), new Vector2d(0, 100) });
            var p = angle.Properties;
            Assert.Equal(1900.0, p.A, 1e-3);
            Assert.Equal(28.684, p.X, 1e-3);
            Assert.Equal(1800044, p.Ix, 0.5);
            Assert.Equal(-1065789, p.Ixy, 0.5);
            Assert.Equal(1800044 + 1065789, p.I1, 1.0);
            Assert.Equal(1800044 - 1065789, p.I2, 1.0);
            Assert.Equal(Math.PI / 4, p.PrincipalAngle, 1e-6);
        }

        // A welded I 400 x 400, tw 4, tf 6 is open and thin-walled: It = Σ b t³ / 3 =
        // 2·400·6³/3 + 388·4³/3 = 57 600 + 8 277 = 65 877.
        [Fact]
        public void WeldedIHasTheTorsionConstantOfItsThinWalls()
        {
            var i = new SectionPolygon(new[] { new Vector2d(-200, -200), new Vector2d(200, -200), new Vector2d(200, -194), new Vector2d(2, -194), new Vector2d(2, 194), new Vector2d(200, 194),
                new Vector2d(200, 200), new Vector2d(-200, 200), new Vector2d(-200, 194), new Vector2d(-2, 194), new Vector2d(-2, -194), new Vector2d(-200, -194) });
            Assert.Equal(65877, i.Properties.J, 1.0);
        }

        // IPE 300 from the section catalogue has its table values: A 53.81 cm², Iy 8356 cm⁴,
        // Iz 603.8 cm⁴, Wpl,y 628.4 cm³, It 20.12 cm⁴ (in mm).
        [Fact]
        public void CatalogueGivesTheTableValuesOfIpe300()
        {
            var ipe = SectionDataBase.Getsection<ArcelorSection>("Flange", "IPE300");
            Assert.Equal(5381, ipe.Area, 1.0);
            Assert.Equal(8356e4, ipe.MomentOfInertiaY, 1e4);
            Assert.Equal(603.8e4, ipe.MomentOfInertiaZ, 1e3);
            Assert.Equal(628.4e3, ipe.PlasticModulusY, 1e2);
            Assert.Equal(20.12e4, ipe.TorsionConstant, 1e2);
            // A member takes it as its section (as the section selector gives it): its outline is
            // the 300 x 150 I with 10.7 flanges.
            var beam = new ZENTEZO.Structures.StructureElements.Frames.SteelBeam(new Vector3d(0, 0, 0), new Vector3d(10000, 0, 0), ipe, new ZENTEZO.Structures.Materials.FrameSteelMaterial("S235"));
            Assert.Equal((300f, 150f, 10.7f), (beam.Section.GetBound().Height, beam.Section.GetBound().Width, ((IWideFlange)beam.Section).GetWideFlange().tf));

            // UPN 200: A 32.2 cm², Iy 1910 cm⁴, Iz 148 cm⁴, Wpl,y 228 cm³; L 100 x 10: A 19.2 cm²,
            // Iy = Iz 177 cm⁴; CHS 114.3 x 5: A 17.2 cm², I 257 cm⁴; IPN 200: A 33.4 cm², Iy 2140 cm⁴.
            var upn = SectionDataBase.Getsection<ArcelorSection>("Tapper_Channel", "UPN200");
            Assert.Equal((32.2, 1910.0, 148.0, 228.0), (Math.Round(upn.Area / 100, 1), Math.Round(upn.Iy / 1e5) * 10, Math.Round(upn.Iz / 1e4), Math.Round(upn.Wypl / 1e3)));
            var angle = SectionDataBase.Getsection<ArcelorSection>("Angle", "L100X10");
            Assert.Equal((19.2, 177.0, 177.0), (Math.Round(angle.Area / 100, 1), Math.Round(angle.Iy / 1e4), Math.Round(angle.Iz / 1e4)));
            var pipe = SectionDataBase.Getsection<ArcelorSection>("Pipe", "CHS114.3X5");
            Assert.Equal((17.2, 257.0), (Math.Round(pipe.Area / 100, 1), Math.Round(pipe.Iy / 1e4)));
            var ipn = SectionDataBase.Getsection<ArcelorSection>("Tapper_Flange", "IPN200");
            Assert.Equal((33.4, 2140.0), (Math.Round(ipn.Area / 100, 1), Math.Round(ipn.Iy / 1e5) * 10));
        }

        // The catalogue's L 100 x 8 as a member's section (its root radius 12, toe radii 6):
        // A = 2·100·8 − 8² + (1 − π/4)(12² − 2·6²) = 1551.45 mm², the table's 1551.49 (sharp
        // legs give 1536, 1% light).
        [Fact]
        public void CatalogueAngleShapeHasItsRootAndToeRadii()
        {
            var angle = SectionDataBase.Getsection<ArcelorSection>("Angle", "L100X8").CreateShapeCopy();
            Assert.Equal(1551.49, angle.Area, 1.0);
        }

        // The catalogue's IPE 300 as a member's section (FromCatalogue, as the selector gives it),
        // root radius 15: A = 2·150·10.7 + (300 − 2·10.7)·7.1 + (4 − π)·15² = 5381.2 mm²,
        // EN 10365's 53.8 cm²; Iy 8356 cm⁴ (sharp roots give 5188 mm², 3.6% light). The outline's
        // 16 chords a fillet leave (π/4 − 8·sin(π/32))·15² = 0.28 mm² more a root: 5382.3 mm², and
        // 4·0.28·(150 − 10.7 − 4.4)² = 2.0e4 mm⁴ more about y: 8358 cm⁴.
        [Fact]
        public void CatalogueShapesHaveTheirRootRadii()
        {
            var ipe = ZENTEZO.Structures.FrameSections.SectionSelector.FromCatalogue("Flange", "IPE300").Section;
            Assert.Equal(5382.3, ipe.Area, 0.5);
            Assert.Equal(8356e4 + 2.0e4, ipe.Iy, 0.5e4);
            // The catalogue's UPN 200 classes its parts past its roots (r1 11.5): the flange
            // outstand c = 75 − 8.5 − 11.5 = 55, the web's c = 200 − 2·11.5 − 2·11.5 = 154 (the
            // table's d).
            var upn = SectionDataBase.Getsection<ArcelorSection>("Tapper_Channel", "UPN200").CreateShapeCopy().GetEc3_ctpairs();
            Assert.Equal((55.0, 154.0), (Math.Round(upn[0].Outstand, 3), Math.Round(upn[1].Outstand, 3)));
        }

        // The catalogue's IPN and UPN as members' sections have their flanges' sloped inner faces
        // (k = cot(α/2) − (π − α)/2 a corner's rounding, per r²). IPN 200 (b 90, tw 7.5, tf 11.3,
        // r1 7.5, r2 4.5): 14%, tf b/4 = 22.5 from the toe, so 8.15 at the toe and 13.925 at the
        // web; α = 98°, k = 0.1537: A = 200·90 − 82.5·(200 − 22.075) + 4·(7.5² − 4.5²)·0.1537 =
        // 3343.3 mm², the table's 33.4 cm², Iy 2140 cm⁴, Iz 117 cm⁴ (parallel flanges: 3413 mm²).
        // UPN 200 (b 75, tw 8.5, tf 11.5, r1 11.5, r2 6): 8%, tf b/2 = 37.5 from the toe, 8.5 to
        // 13.82; α = 94.57°, k = 0.1774: A = 200·75 − 66.5·(200 − 22.32) + 2·(11.5² − 6²)·0.1774 =
        // 3218.4 mm², the table's 32.2 cm², Iy 1910 cm⁴, Iz 148 cm⁴. UPN 320 (b 100, tw 14, tf 17.5,
        // r1 17.5, r2 8.75): 5%, tf (b − tw)/2 = 43 from the toe; α = 92.86°, k = 0.1908: A =
        // 320·100 − 86·285 + 2·(17.5² − 8.75²)·0.1908 = 7577.6 mm², the table's 75.8 cm².
        [Fact]
        public void CatalogueIpnAndUpnHaveTheirSlopedFlanges()
        {
            var ipn = ZENTEZO.Structures.FrameSections.SectionSelector.FromCatalogue("Tapper_Flange", "IPN200").Section;
            Assert.Equal(3343.3, ipn.Area, 1.0);
            Assert.Equal(2140e4, ipn.Iy, 3e4);
            Assert.Equal(117e4, ipn.Iz, 1e4);
            Assert.Equal(11.3f, ((IWideFlange)ipn).GetWideFlange().tf);
            var upn = ZENTEZO.Structures.FrameSections.SectionSelector.FromCatalogue("Tapper_Channel", "UPN200").Section;
            Assert.Equal(3218.4, upn.Area, 1.0);
            Assert.Equal(1910e4, upn.Iy, 2e4);
            Assert.Equal(148e4, upn.Iz, 1e4);
            Assert.Equal(7577.6, ZENTEZO.Structures.FrameSections.SectionSelector.FromCatalogue("Tapper_Channel", "UPN320").Section.Area, 1.0);
        }

        // A new bolt connector takes the ISO 4014 assembly: an M20 bolt has the 22 mm normal hole,
        // so its least pitch is max(2.5·22, 40) = 55; its ISO 4032 nut is 18 high, its ISO 7089
        // washers 3 thick (read through WasherBase).
        [Fact]
        public void BoltConnectorTakesItsBoltNutAndWashersFromTheDatabase()
        {
            var bolts = new ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltPlatePlate { BoltSize = "M20" };
            Assert.Equal(new[] { "M12", "M14", "M16", "M20", "M22", "M24", "M27", "M30", "M36" }, bolts.BoltAssembly.BoltSizeNames);
            Assert.Equal((20f, 22f, 55f), (bolts.Bolt.Diameter, bolts.CutDiameter, bolts.Get_pmin()));
            Assert.Equal((18f, 3f, "8.8"), (bolts.Nut1.Height, bolts.WasherBolt.Thickness, bolts.BoltAssembly.BoltMaterials[5].Name));
        }

        // A line edge from (0, 0) to (3, 4) inverted runs from (3, 4) to (0, 0).
        [Fact]
        public void InvertedLineEdgeRunsFromItsEndToItsStart()
        {
            var edge = new SectionDesigner.SectionRegions.RegionEdgeLine(new Vector2d(0, 0), new Vector2d(3, 4), 1);
            edge.Invert();
            Assert.Equal(new[] { new Vector2d(3, 4), new Vector2d(0, 0) }, edge.Points);
        }
    }
}
