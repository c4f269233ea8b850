/*
 * Builds a welded column-to-beam haunch connection from two triangular gussets, one above and one
 * below the beam, each with a companion plate. SetPartsInner applies defaults once, hides the
 * stiffeners already created, creates the top plate and obtains the four gusset parts. It then
 * lets CreateTopHaunch and CreateBottomHaunch set their geometry, lays each pair with LayHaunch,
 * and copies the visibility flags under the insync lock. Compared with the end-plate variant there
 * is no end plate, no weld step and no end cut offset passed to LayHaunch. When there are no
 * haunch points and no column, CreateTopHaunch switches to a cover-line layout and records the top
 * plate gusset's width and height.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.StructureElements;
using System;
using System.Linq;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;

namespace ZENTEZO.Structures.Connections.ColumnBeam
{
    public partial class ConnectionColumnToBeamHaunchWelded : ConnectionColumnToBeamMid
    {
        public ConnectionColumnToBeamHaunchWelded() : base()
        {

        }

        /// <summary>
        /// Each flag covers a triangle and its companion plate, and takes effect only when
        /// sethaunchvisible runs.
        /// </summary>
        public bool IsVisibleTopGusset { get; set; } = true;
        public bool IsVisibleBottomGusset { get; set; } = true;

        /// <summary>
        /// Applies the flags inside insync. The four parts must already exist, so this runs after
        /// CreateHaunchGussets.
        /// </summary>
        private void sethaunchvisible()
        {
            lock (insync)
            {
                GussetTriangle_Top.IsVisibleByConnector = IsVisibleTopGusset;
                GussetTriangleBottomPlate_Top.IsVisibleByConnector = IsVisibleTopGusset;
                GussetTriangle.IsVisibleByConnector = IsVisibleBottomGusset;
                GussetTriangleBottomPlate.IsVisibleByConnector = IsVisibleBottomGusset;
            }
        }
        #region End Plate

        #endregion
        /// <summary>
        /// Order matters: defaults come before geometry, the top haunch before the bottom one, and
        /// LayHaunch only after both have set lines, heights and positions.
        /// </summary>
        public override void SetPartsInner()
        {
            if (MainFrame == null)
                return;
            // CreateConnection lays the parts out before it sets the defaults, and the parts read
            // them.
            if (MaterialTopPlate == null)
                SetDefaults();

            // Stiffeners already created are hidden before any gusset is built.
            createstiffener();
            // After the top plate, the four parts are reassigned from CreateHaunchGussets in the
            // order top triangle, top companion plate, bottom triangle, bottom companion plate.
            createTopPlateEndPlate();
            (GussetTriangle_Top, GussetTriangleBottomPlate_Top, GussetTriangle, GussetTriangleBottomPlate) = CreateHaunchGussets();


            // CreateTopHaunch reads GussetTriangle.Dimension and CoverOffset and may set the
            // bottom gusset's ReferanceLine and positions, which CreateBottomHaunch then partly
            // overwrites.
            CreateTopHaunch();
            CreateBottomHaunch();
            // The boolean flag tells LayHaunch which pair is the top one.
            GussetTriangle_Top.LayHaunch(GussetTriangleBottomPlate_Top, Beam, Column, true, true);
            GussetTriangle.LayHaunch(GussetTriangleBottomPlate, Beam, Column, false, true);
            sethaunchvisible();

        }

        #region BottomPlate
        public PartGussetTriangle GussetTriangle { get; set; }
        public PartGussetTriangleBottom GussetTriangleBottomPlate { get; set; }
        /// <summary>
        /// Anchors the bottom gusset where a flipped ray from the end node meets the flange's
        /// modeling line, falling back to the end node, then moves the anchor by H2_Horizontal
        /// along the base segment. The triangle gets the geometry when the anchor's absolute height
        /// is below the flange corner's; otherwise the bottom plate does, and the other part copies
        /// its Position.
        /// </summary>
        private void CreateBottomHaunch()
        {
            Material = new Material();
            PointD p1 = null;


            RayD r12 = new RayD(MainFrame.EndNode.ToPointD(), basesegementvec.ToVector3d() * BoltlocaionDirection.IsPositive());


            // sx picks the section side from the frame direction, and sy picks top or bottom from
            // the beam arrangement.
            var flangpoint = MainFrame.SectionCorner(sx: MainFrame.Direction == Direction.Positive ? 1 : 0,
                sy: Arrangement == BeamOrintaion.Bottom ? 0 : 1, mz: 1);


            var intersect = Flange.ModelingLine.Intersection(r12.Flip()).PointD;

            p1 = intersect == null ? MainFrame.EndNode.ToPointD() : intersect;

            // The anchor moves forward along the base segment when the inverted bolt direction is
            // positive, and backward otherwise.
            if (BoltlocaionDirection.Inverse() == boltline4direction.Positive)
                p1 = p1 + basesegementvec * GussetTriangle.H2_Horizontal;
            else
                p1 = p1 + basesegementvec * (GussetTriangle.H2_Horizontal) * -1;


            var mz = p1.ToVector3d().Z;
            var py = p1.ToVector3d().Y;

            // Both vectors have X = WorkingLint + 5, so their lengths differ only through Z.
            // WorkingLint 100 with an anchor Z of 200 and a flange Z of 300 gives about 226 and
            // 318, so the triangle branch runs.
            var vec1 = new Vector3d(GussetTriangle.WorkingLint + 5, 0, 0);
            vec1.Z = flangpoint.Z;
            var vec2 = new Vector3d(GussetTriangle.WorkingLint + 5, 0, 0);
            vec2.Z = mz;
            if (vec2.Length < vec1.Length)
            {
                GussetTriangle.Material = MaterialTopPlate;
                GussetTriangle.Direction = MainFrame.Direction;
                GussetTriangle.Offset = new Vector2d(GussetTriangle.CoverOffset, GussetTriangle.CoverOffset);

                // Both lines lie at the anchor height mz. The reference line starts at the anchor
                // X and the intersection line at the flange corner X, each with a unit direction.
                GussetTriangle.ReferanceLine = Line2dI.BuildLine(p1.X, mz, Vector2d.ToLength(1, new Vector2d(vec2.X, vec2.Z)));
                GussetTriangle.IntersectionLine = Line2dI.BuildLine(flangpoint.X, mz, Vector2d.ToLength(1, new Vector2d(vec1.X, vec1.Z)));

                // Only the vector of a line pointing back from the anchor by WorkingLint + 5 is
                // kept as BaseLine.
                GussetTriangle.BaseLine = Line2dI.BuildLine(p1.X, py, new Vector2d(GussetTriangle.WorkingLint + 5, 0) * -1).vec;
                GussetTriangleBottomPlate.Position = GussetTriangle.Position;
            }
            else
            {
                GussetTriangleBottomPlate.Material = MaterialTopPlate;
                GussetTriangleBottomPlate.Direction = MainFrame.Direction;
                // The bottom plate still takes CoverOffset and WorkingLint from GussetTriangle.
                GussetTriangleBottomPlate.Offset = new Vector2d(GussetTriangle.CoverOffset, GussetTriangle.CoverOffset);

                GussetTriangleBottomPlate.ReferanceLine = Line2dI.BuildLine(p1.X, mz, Vector2d.ToLength(1, new Vector2d(vec2.X, vec2.Z)));
                GussetTriangleBottomPlate.IntersectionLine = Line2dI.BuildLine(flangpoint.X, mz, Vector2d.ToLength(1, new Vector2d(vec1.X, vec1.Z)));

                GussetTriangleBottomPlate.BaseLine = Line2dI.BuildLine(p1.X, py, new Vector2d(GussetTriangle.WorkingLint + 5, 0) * -1).vec;

                GussetTriangle.Position = GussetTriangleBottomPlate.Position;
            }
        }
        #endregion

        #region TopPlate
        public PartGussetTriangle GussetTriangle_Top { get; set; }
        public PartGussetTriangleBottom GussetTriangleBottomPlate_Top { get; set; }
        /// <summary>
        /// Sizes the top gusset pair from the points of GetPosHaunch, the gusset's current
        /// reference and intersection lines, and the frame geometry, in one of two layouts chosen
        /// by the vz1 length test. In cover-line layout it also writes Width_Of_PlateGusset_Top and
        /// Height_PlateGusset_Top.
        /// </summary>
        private void CreateTopHaunch()
        {
            bool create_cov_line = false;
            var ph = GetPosHaunch(GussetTriangle_Top);
            // With no haunch points and no column, the points are requested again and the
            // cover-line layout is switched on. If there are still none, an ArgumentException ends
            // the build.
            if (ph.Count() == 0 && Column == null)
            {
                ph = GetPosHaunch(GussetTriangle_Top);
                create_cov_line = true;
            }
            if (ph.Count() == 0)
                throw new ArgumentException("not condition to create haunch top");
            // The last point's Y is mirrored, and with no column every X is negated once.
            ph.Last().Y *= -1;
            if (Column == null)
                ph = ph.Select(x =>
                {
                    x.X *= -1;
                    return x;
                }).ToList();

            var col4pos = BoltlocaionDirection.IsPositive();
            var collinepos = BoltlocaionDirection.IsPositive();
            // startpoint takes its sign from the inverted bolt direction, while the line direction
            // below uses col4pos.
            var startpoint = MainFrame.EndNode.ToPointD() + basesegementvec * GussetTriangle_Top.BaseLine.Z * BoltlocaionDirection.Inverse().IsPositive() * MainFrame.Direction.ToInt();
            LineD newlnegusseth;
            var refline1 = GussetTriangle_Top.ReferanceLine;
            newlnegusseth = new LineD(startpoint.ToPointD(),
                refline1.Direction.ToVector3d() * col4pos * MainFrame.Direction.ToInt());

            var newlneflange = GussetTriangle_Top.IntersectionLine;

            var bothlaneintersect = newlnegusseth.Intersection2(newlneflange).PointD; ;

            // When the gusset line misses the intersection line, intersecterrormessage is called.
            if (bothlaneintersect == null)
                intersecterrormessage();

            var Cturave = newlnegusseth;
            var Cuhorizentalline = newlneflange;
            var of1 = BoltlocaionDirection.IsPositive();
            var ipos = BoltlocaionDirection.IsPositive();


            // isok receives whether the two gussets' first dimension Y plus cover offset agree,
            // with both values for its message; the bottom value is used when they differ. For
            // example, 150 + 20 on each side gives 170.
            var ksf = GussetTriangle_Top.Dimension[0].XY[0].y + GussetTriangle_Top.CoverOffset;
            var ksf1 = GussetTriangle.Dimension[0].XY[0].y + GussetTriangle.CoverOffset;

            var distoflanche = MathExtend.isok(MathExtend.Equal(ksf, ksf1), () => STring.SameGussetH,
                () => $"{ksf}_" + $"{ksf1}") ? ksf : ksf1;

            if (BoltlocaionDirection.Inverse() == boltline4direction.Positive)
                distoflanche *= -1;

            // A working length of 400 with a distance of 170 gives 230, or 570 once the sign flip
            // above applies.
            var worklint = GussetTriangle_Top.Working_Length - distoflanche;

            var totallenght_flange = Cuhorizentalline.vec;

            if (Beam.Section is WideFlangeSection)
                totallenght_flange = totallenght_flange + new Vector3d(0, FlangeGap, 0);
            // The creation vector is the flange vector, widened by FlangeGap for wide-flange
            // beams, then shortened in Y by worklint + 2.
            var totalenglange_creation = totallenght_flange + new Vector3d(0, -(worklint + 2), 0);
            var sectionSize = Beam.Section;
            var height = Beam.Height;
            var y4 = height / 2;
            var mp = MainFrame.ModelingLine.DecreaseByEnd(MainFrame.EndCutOfset).PointEnd;


            // The larger of half the height, the web's height (between the flanges) + 88 and 50.
            var p3 = (mp + new PointD(0, HaunchGeometry.max(y4, height - 2 * sectionSize.tf + 88, 50), 0))
                * MainFrame.Direction.ToInt();
            // A length of 6000 with StartOfset 500 trims the start by 500 or 5500, depending on
            // the bolt direction.
            var sp = MainFrame.ModelingLine.DecreaseByStart(
                BoltlocaionDirection.Inverse() == boltline4direction.Positive ? CCBP.StartOfset : (MainFrame.Length() - CCBP.StartOfset)).PointStart;
            var end = sp + MainFrame.Direction.ToInt() * totalenglange_creation;
            var modellineflangvec = new LineD(sp, end);

            // po1 is where a vertical ray from the trimmed end point meets the flange baseline
            // shifted by worklint - 50, and its parameter T gives the gusset height.
            var ograde = new RayD(mp, of1 > 0 ? new Vector3d(0, 0, 1) : new Vector3d(0, 0, -1));
            var rayD = modellineflangvec.getray;
            var newbaseline1 = new RayD(rayD.Origin - ipos * rayD.Direction * (worklint - 50), rayD.Direction);
            var po1 = ograde.Intersection2(newbaseline1);

            if (po1.PointD == null)
                intersecterrormessage();

            // UsePointDForBase is set before the BaseLine below is assigned.
            GussetTriangle_Top.UsePointDForBase = true;
            GussetTriangle_Top.Material = MaterialTopPlate;
            if (create_cov_line)
            {
                // For the cover-line width, a ray toward -X from the section corner at the first
                // point's height meets the flange line. The X of the frame's own hit, from its end
                // node, is then subtracted.
                var p4 = new PointD(MainFrame.SectionCorner(1, 1, 1).X, ph[0].Y);
                var ray = new RayD(p4, new Vector3d(-1, 0, 0));
                var p5 = Flange.ModelingLine.Intersection(ray);
                var p6 = MainFrame.ModelingLine.Intersection(new RayD(MainFrame.EndNode, new Vector3d(1, 0, 0) * -1));
                var p7 = p5.PointD.X - p6.PointD.X;
                Width_Of_PlateGusset_Top = p7;

                Height_PlateGusset_Top = worklint;
            }
            var p2 = p3.ToVector3d();
            var ydir = Math.Abs(p2.Y) * BoltlocaionDirection.IsPositive();

            // Height_PlateGusset_Top is taken from po1 in every layout, and the branches below may
            // set it again.
            Height_PlateGusset_Top = Math.Abs(po1.T) - CCBP.H_Offset_TopPlate;
            // BaseLine X is the first haunch point's X plus half the column height in the frame
            // direction; in cover-line layout there is no column, so the point's X is used alone.
            // An X of 60 with a 400-deep column gives 260.
            GussetTriangle_Top.BaseLine = new Vector3d(ph[0].X + (create_cov_line ? 0 : MainFrame.Direction.ToInt() * Column.Height / 2),
                (GussetTriangle_Top.WorkingLint + 5), 0);


            GussetTriangle_Top.Height = Math.Abs(po1.T) - CCBP.H_Offset_TopPlate;
            GussetTriangle_Top.Offset = new Vector2d(GussetTriangle_Top.CoverOffset, GussetTriangle_Top.CoverOffset);
            GussetTriangleBottomPlate_Top.Material = MaterialTopPlate;


            GussetTriangleBottomPlate_Top.Height = GussetTriangle_Top.Height;
            GussetTriangleBottomPlate_Top.BaseLine = GussetTriangle_Top.BaseLine;
            GussetTriangleBottomPlate_Top.Offset = new Vector2d(GussetTriangle_Top.CoverOffset, GussetTriangle_Top.CoverOffset);

            if ((totallenght_flange + vz1).ToVector3d().Length < totallenght_flange.Length + 1)
            {
                var mpz = Cturave.PointStart.Z;
                var inx = (totallenght_flange + vz1).X;
                // By operator precedence, vu's X is collinepos * WorkingLint + 5, so WorkingLint
                // 100 gives 105 or -95.
                var vu = (collinepos * GussetTriangle_Top.WorkingLint + 5) * new Vector3d(1, 0, 0);

                if (create_cov_line)
                {
                    Height_PlateGusset_Top =
                        GussetTriangle_Top.Height;
                    // The width is vu's length less the web thickness signed by the frame
                    // direction, plus half the coping hole width for non-channel beams; for
                    // example, 105 - 10 + 15 = 110.
                    Width_Of_PlateGusset_Top = vu.Length
                        - Beam.Section.tw * MainFrame.Direction.ToInt() + (!(Beam.Section is ChannelSection) ? Math.Abs(CCBP.CopingHoleRPartDimesion.X) / 2 : 0);
                }

                var wi = new Vector3d(ph[0].X, ph[0].Y, 0) - new Vector3d(vu.X, vu.Y, 0);
                vu = vu + wi.Normalize() * 0; ;
                GussetTriangle_Top.Reverse = false;
                GussetTriangle_Top.ReferanceLine = Line2d.BuildLine(inx, mpz, -new Vector2d(vu.X, vu.Z));
                // vi subtracts one and a half web thicknesses from vu.Y.
                var vi = vu.Y - (Beam.Section.tw * (!(Beam.Section is ChannelSection) ? 0.5 : 0.5) + Beam.Section.tw);
                var mpy = MainFrame.EndNode.Y + MainFrame.Direction.ToInt() * vi;
                GussetTriangle_Top.IntersectionLine = Line2dI.BuildLine(mpy, mpz, new Vector2d(0, vu.Z));
                GussetTriangleBottomPlate_Top.ReferanceLine = GussetTriangle_Top.ReferanceLine;
                GussetTriangleBottomPlate_Top.IntersectionLine = GussetTriangle_Top.IntersectionLine;
                GussetTriangle_Top.Direction = MainFrame.Direction;
                GussetTriangleBottomPlate_Top.Direction = MainFrame.Direction;

                GussetTriangle_Top.Reverse = true;

                // In this layout only the bottom pair's positions are linked.
                GussetTriangleBottomPlate.Position = GussetTriangle.Position;
            }
            else
            {
                // This layout lays the base along the column, using peg, the nearest point between
                // a horizontal ray at the flange end and a vertical ray through the first haunch
                // point.
                var mpz = Cuhorizentalline.PointStart.Z;
                GussetTriangle_Top.Reverse = true;
                var mpy = totallenght_flange.Y + MainFrame.EndNode.Y + 0; ;
                var mpx = collinepos * GussetTriangle_Top.WorkingLint + 5 + MainFrame.EndNode.X;
                LineD ax = new LineD(new PointD(mpx, mpy, mpz), new Vector3d(0, 1, 0));
                LineD bx = new LineD(new PointD(ph[0].X * MainFrame.Direction.ToInt(), ph[0].Y + 0 + MainFrame.EndNode.Y, 0), new Vector3d(0, 0, 1));
                // distdif is half the column height less the absolute X of the first point and
                // NuteDim.Height, for example 200 - 60 - 30 = 110; the cover-line layout uses the
                // point's X instead.
                var distdif = Column.Height / 2 - Math.Abs(ph[0].X) - CCBP.NuteDim.Height;
                var polde = ax.ToRayD().nearlypoint(bx.ToRayD());
                var peg = polde.ToVector3d();

                if (create_cov_line)
                {
                    distdif = ph[0].X;
                }
                // The base length here is 10 + WorkingLint, where the first layout uses
                // WorkingLint + 5.
                GussetTriangle_Top.BaseLine = new Vector3d(distdif, 10 + GussetTriangle_Top.WorkingLint, 0);
                GussetTriangle_Top.Height = Math.Abs(Cuhorizentalline.PointStart.Y - totallenght_flange.Y - MainFrame.EndNode.Y) - IActualCorner_BeamColumn_Haunch;

                if (create_cov_line)
                {
                    Height_PlateGusset_Top =
                        GussetTriangle_Top.Height;
                    // The width runs from mpx back to the flange line's start X, plus half the
                    // coping hole width for non-channel beams.
                    Width_Of_PlateGusset_Top = mpx
                        - Flange.ModelingLine.PointStart.X + (!(Beam.Section is ChannelSection) ? Math.Abs(CCBP.CopingHoleRPartDimesion.X) / 2 : 0);
                }

                GussetTriangle_Top.Material = MaterialTopPlate;


                // The bottom triangle's reference line starts at peg.X, moved by the web thickness
                // when the bolt direction is positive, and leans by WorkingLint toward the
                // opposite side.
                GussetTriangle.ReferanceLine = new Line2d(peg.X + (of1 > 0 ? Beam.Section.tw : 0),
                    mpz, Vector2d.ToLength(1, new Vector2d((of1 > 0 ? -1 : 1) * GussetTriangle_Top.WorkingLint, 1)));

                GussetTriangle_Top.IntersectionLine = Line2dI.BuildLine(Cuhorizentalline.PointStart.Y, mpz, new Vector2d(0, 2));
                GussetTriangleBottomPlate_Top.ReferanceLine = GussetTriangle_Top.ReferanceLine;
                GussetTriangleBottomPlate_Top.IntersectionLine = GussetTriangle_Top.IntersectionLine;
                GussetTriangle_Top.Offset = new Vector2d(GussetTriangle_Top.CoverOffset, GussetTriangle_Top.CoverOffset);
                GussetTriangleBottomPlate_Top.BaseLine = GussetTriangle_Top.BaseLine;
                GussetTriangleBottomPlate_Top.Offset = new Vector2d(GussetTriangle_Top.CoverOffset, GussetTriangle_Top.CoverOffset);
                GussetTriangleBottomPlate_Top.Height = GussetTriangle_Top.Height;
                // Positions cross over: the bottom triangle takes the top companion plate's
                // Position, and the bottom plate takes the top triangle's.
                GussetTriangle.Position = GussetTriangleBottomPlate_Top.Position;
                GussetTriangleBottomPlate.Position = GussetTriangle_Top.Position;
                GussetTriangle_Top.Direction = MainFrame.Direction;
                GussetTriangleBottomPlate_Top.Direction = MainFrame.Direction;
            }
        }
        #region Stiffener
        /// <summary>
        /// Hides each stiffener in Stiffeners.Created through its connector visibility flag.
        /// </summary>
        void createstiffener()
        {
            Stiffeners.Created.ForEach(x => x.IsActualVisibleByConnector = false);
        }
        #endregion
        #endregion


        #region Defaults


        /// <summary>
        /// SetPartsInner calls this only while MaterialTopPlate is null, so assigning it marks the
        /// defaults as applied; a direct call overwrites user values. Both corner distances default
        /// to 40, or H 100 and I 50 with lateral torsional buckling.
        /// </summary>
        public override void SetDefaults()
        {
            BoltlocaionDirection = boltline4direction.Invert;

            HActualCorner_BeamColumn_Haunch =
               IActualCorner_BeamColumn_Haunch = 40;
            if (ApplyLateralTorsionalBuckling)
            {
                HActualCorner_BeamColumn_Haunch = 100;
                IActualCorner_BeamColumn_Haunch = 50;
            }

            StiffenerOrintaion = StiffenersOption.Topflange;
            // ColumnHaunch is optional, and its offset is set only when it is present.
            if (ColumnHaunch != null)
            {
                ColumnHaunch.H_offset = -75;

            }


            CoverOffset = 20;

            MaterialTopPlate = new Material(MaterialStandart.S355);
            MaterialEndPlate = new Material(MaterialStandart.S355);
            MaterialSplicePlatesWeb = new Material(MaterialStandart.S355);
            MaterialSplicePlatesFlange = new Material(MaterialStandart.S355);
        }
        /// <summary>
        /// No constraints are checked for this connection.
        /// </summary>
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {

        }
        #endregion
    }
}
