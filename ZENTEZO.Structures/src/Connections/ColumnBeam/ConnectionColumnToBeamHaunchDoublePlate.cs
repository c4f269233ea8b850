/*
 * Builds a column-to-beam haunch connection with an end plate and two triangular gussets, one
 * above and one below the beam, each with a companion plate. SetPartsInner drives the build: it
 * applies defaults once, hides the stiffeners already created, and creates the top plate and end
 * plate. It then obtains the four gusset parts and lets CreateTopHaunch and CreateBottomHaunch
 * fill in their lines, heights, offsets and materials. LayHaunch then places each gusset with its
 * companion plate, and the parts are welded. Both haunch methods read MaterialTopPlate and the
 * corner distances that SetDefaults assigns, and the visibility flags are copied onto the parts
 * under the shared insync lock.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Linq;
using ZENTEZO.Structures.FrameSections.SingleSections;

namespace ZENTEZO.Structures.Connections.ColumnBeam
{
    public partial class ConnectionColumnToBeamHaunchDoublePlate : ConnectionColumnToBeamMid
    {
        public ConnectionColumnToBeamHaunchDoublePlate() : base()
        {

        }

        /// <summary>
        /// IsVisibleTopGusset covers both top parts, the triangle and its companion plate, and
        /// IsVisibleBottomGusset covers the bottom pair; either flag takes effect only when
        /// sethaunchvisible runs at the end of SetPartsInner.
        /// </summary>
        public bool IsVisibleTopGusset { get; set; } = true;
        public bool IsVisibleBottomGusset { get; set; } = true;
        /// <summary>
        /// Copies the two flags onto the four gusset parts inside insync. The parts must already
        /// exist, so this runs only after CreateHaunchGussets has assigned them.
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
        /// <summary>
        /// The end-plate pair and the bolt group joining them.
        /// </summary>
        public PartPlateFrameEndRectangle EndPlate { get; set; }
        public PartPlateFrameEndRectangle EndPlate2 { get; set; }
        public BoltPlatePlate BoltEndPlate { get; set; }
        #endregion
        /// <summary>
        /// Rebuilds every part in a fixed order and does nothing when there is no MainFrame.
        /// </summary>
        public override void SetPartsInner()
        {
            if (MainFrame == null)
                return;
            // CreateConnection lays the parts out before it sets the defaults, and the parts read
            // them.
            if (MaterialTopPlate == null)
                SetDefaults();

            // Every stiffener already created is hidden before any gusset geometry is worked out.
            createstiffener();
            // After the top plate and end plate, the four gusset parts are reassigned from
            // CreateHaunchGussets in the order top triangle, top companion plate, bottom triangle,
            // bottom companion plate.
            createTopPlateEndPlate();
            (GussetTriangle_Top, GussetTriangleBottomPlate_Top, GussetTriangle, GussetTriangleBottomPlate) = CreateHaunchGussets();
            createEndPlate();
            // The top haunch must come first. It reads the bottom gusset's Dimension and
            // CoverOffset and may set that gusset's ReferanceLine and Position, and
            // CreateBottomHaunch then overwrites part of this.
            CreateTopHaunch();
            CreateBottomHaunch();
            // The first flag is true for the top pair and false for the bottom pair, and both
            // calls pass MainFrame.EndCutOfset.
            GussetTriangle_Top.LayHaunch(GussetTriangleBottomPlate_Top, Beam, Column, true, true, MainFrame.EndCutOfset);
            GussetTriangle.LayHaunch(GussetTriangleBottomPlate, Beam, Column, false, true, MainFrame.EndCutOfset);
            // Visibility and welding come last, once every part has its final geometry.
            sethaunchvisible();
            weldparts();

        }


        #region BottomPlate
        public PartGussetTriangle GussetTriangle { get; set; }
        public PartGussetTriangleBottom GussetTriangleBottomPlate { get; set; }
        /// <summary>
        /// Anchors the bottom gusset where a flipped ray from the frame's end node meets the
        /// flange's modeling line, then moves the anchor by H2_Horizontal. The geometry goes to the
        /// triangle when the anchor's height is below the flange corner's, and to the bottom plate
        /// otherwise; the other part only copies its Position.
        /// </summary>
        private void CreateBottomHaunch()
        {
            // bottom flanche
            Material = new Material();
            PointD p1 = null;


            // r12 runs from the end node along the base segment, signed by the bolt direction. It
            // is flipped before the flange intersection, so the search goes the other way.
            RayD r12 = new RayD(MainFrame.EndNode.ToPointD(), basesegementvec.ToVector3d() * BoltlocaionDirection.IsPositive());


            // sx picks the section side from the frame direction, and sy picks top or bottom from
            // the beam arrangement.
            var flangpoint = MainFrame.SectionCorner(sx: MainFrame.Direction == Direction.Positive ? 1 : 0,
                sy: Arrangement == BeamOrintaion.Bottom ? 0 : 1, mz: 1);


            var intersect = Flange.ModelingLine.Intersection(r12.Flip()).PointD;

            // When the flipped ray misses the flange, the end node itself becomes the anchor.
            p1 = intersect == null ? MainFrame.EndNode.ToPointD() : intersect;

            // The anchor moves H2_Horizontal along the base segment: forward when the inverted
            // bolt direction is positive, backward otherwise.
            if (BoltlocaionDirection.Inverse() == boltline4direction.Positive)
                p1 = p1 + basesegementvec * GussetTriangle.H2_Horizontal;
            else
                p1 = p1 + basesegementvec * (GussetTriangle.H2_Horizontal) * -1;


            var mz = p1.ToVector3d().Z;
            var py = p1.ToVector3d().Y;

            // vec1 and vec2 share the X value WorkingLint + 5 and differ only in Z, so comparing
            // their lengths compares the absolute heights of the flange corner and the anchor. For
            // example, WorkingLint 100 with flange Z 300 and anchor Z 200 gives lengths of about
            // 318 and 226, so the first branch runs.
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
                // X with the unit direction of vec2, and the intersection line starts at the
                // flange corner X with the unit direction of vec1.
                GussetTriangle.ReferanceLine = Line2dI.BuildLine(p1.X, mz, Vector2d.ToLength(1, new Vector2d(vec2.X, vec2.Z)));
                GussetTriangle.IntersectionLine = Line2dI.BuildLine(flangpoint.X, mz, Vector2d.ToLength(1, new Vector2d(vec1.X, vec1.Z)));

                // Only the vector of a line pointing back from the anchor by WorkingLint + 5 is
                // kept as BaseLine.
                GussetTriangle.BaseLine = Line2dI.BuildLine(p1.X, py, new Vector2d(GussetTriangle.WorkingLint + 5, 0) * -1).vec;
                GussetTriangleBottomPlate.Position = GussetTriangle.Position;
            }
            else
            {
                // This branch mirrors the first, but still reads CoverOffset and WorkingLint from
                // GussetTriangle.
                GussetTriangleBottomPlate.Material = MaterialTopPlate;
                GussetTriangleBottomPlate.Direction = MainFrame.Direction;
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
        /// reference and intersection lines, and a face of the top plate. It sets BaseLine, Height,
        /// Offset, both lines, Direction and Material on the triangle and copies them to its
        /// companion plate. The vz1 length test chooses between two layouts.
        /// </summary>
        private void CreateTopHaunch()
        {
            var ph = GetPosHaunch(GussetTriangle_Top);
            // The last haunch point's Y is mirrored. With no column, X is negated here and again
            // in the loop below, so the two negations cancel; only a connection with a column ends
            // with X negated.
            ph.Last().Y *= -1;
            if (Column == null)
                ph = ph.Select(x =>
                {
                    x.X *= -1;
                    return x;
                }).ToList();
            foreach (var item in ph)
            {
                item.X *= -1;
            }
            var col4pos = BoltlocaionDirection.IsPositive();
            var collinepos = BoltlocaionDirection.IsPositive();
            // startpoint is the end node moved along the base segment by the gusset's current
            // BaseLine.Z, signed by the bolt direction and the frame direction, so BaseLine from
            // an earlier build feeds this one.
            var startpoint = MainFrame.EndNode.ToPointD() + basesegementvec * GussetTriangle_Top.BaseLine.Z * col4pos * MainFrame.Direction.ToInt();
            LineD newlnegusseth;
            var refline1 = GussetTriangle_Top.ReferanceLine;
            newlnegusseth = new LineD(startpoint.ToPointD(),
                refline1.Direction.ToVector3d() * collinepos * MainFrame.Direction.ToInt());

            var newlneflange = GussetTriangle_Top.IntersectionLine;

            // A line from startpoint along the gusset's reference direction must meet the
            // intersection line; when it does not, intersecterrormessage is called.
            var bothlaneintersect = newlnegusseth.Intersection2(newlneflange).PointD; ;

            if (bothlaneintersect == null)
                intersecterrormessage();

            var Cturave = newlnegusseth;
            var Cuhorizentalline = newlneflange;
            var of1 = BoltlocaionDirection.IsPositive();
            var ipos = BoltlocaionDirection.IsPositive();


            // isok receives whether the two gussets' first dimension Y plus cover offset agree,
            // together with both values for its message; the bottom value is used when they
            // differ. For example, 150 + 20 on each side gives 170.
            var ksf = GussetTriangle_Top.Dimension[0].XY[0].y + GussetTriangle_Top.CoverOffset;
            var ksf1 = GussetTriangle.Dimension[0].XY[0].y + GussetTriangle.CoverOffset;

            var distoflanche = MathExtend.isok(MathExtend.Equal(ksf, ksf1), () => STring.SameGussetH,
                () => $"{ksf}_" + $"{ksf1}") ? ksf : ksf1;

            if (BoltlocaionDirection.Inverse() == boltline4direction.Positive)
                distoflanche *= -1;

            // With a working length of 400 and a distance of 170, worklint is 230; after the sign
            // flip above it becomes 570.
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
            // The frame's modeling line is trimmed at the start by StartOfset, or by its length
            // minus StartOfset, depending on the bolt direction; a length of 6000 with StartOfset
            // 500 gives 500 or 5500.
            var sp = MainFrame.ModelingLine.DecreaseByStart(
                BoltlocaionDirection.Inverse() == boltline4direction.Positive ? CCBP.StartOfset : (MainFrame.Length() - CCBP.StartOfset)).PointStart;
            var end = sp + MainFrame.Direction.ToInt() * totalenglange_creation;
            var modellineflangvec = new LineD(sp, end);

            // ograde is a vertical ray from the cut end point, pointing up when the bolt direction
            // is positive and down otherwise. Its hit on the flange baseline, shifted by worklint
            // - 50 along its own direction, gives po1, and po1's parameter T later sets the gusset
            // height.
            var ograde = new RayD(mp, of1 > 0 ? new Vector3d(0, 0, 1) : new Vector3d(0, 0, -1));
            var rayD = modellineflangvec.getray;
            var newbaseline1 = new RayD(rayD.Origin - ipos * rayD.Direction * (worklint - 50), rayD.Direction);
            var po1 = ograde.Intersection2(newbaseline1);

            if (po1.PointD == null)
                intersecterrormessage();

            GussetTriangle_Top.Material = MaterialTopPlate;
            var p2 = p3.ToVector3d();
            var ydir = Math.Abs(p2.Y) * BoltlocaionDirection.IsPositive();
            var plweldline = new RayD(new PointD(p2.X, ydir, MainFrame.ModelingLine.PointStart.Z), Vector3d.ZAxis);

            // The outline of face index 4 of the top plate's drawing solid is mapped into joint
            // coordinates.
            var tp = TopPlate.GetTechDrawingSolid(new Namings.DrawingSolidOption()).First().Faces[4].Bound.Points.Select(p => ToJoint(p)).ToList();
            PointD operk = null;

            // Consecutive outline points are taken as edges, and the first edge that meets
            // plweldline gives operk. plweldline is the vertical line through p2's X at the
            // bolt-signed absolute Y. The callback returns false each time and does nothing once
            // operk is set.
            tp.Forteach((a, b) =>
            {

                if (operk == null)
                {
                    var line = new LineD(a, (b - a).ToVector3d());
                    operk = line.Intersection2(plweldline).PointD;

                }
                return false;
            });

            // The height is the vertical distance from plweldline's origin to operk, less half the
            // coping hole width, both corner distances, and the top plate thickness when the bolt
            // direction is positive. For example, 600 - 25 - 50 - 50 - 20 = 455; a negative result
            // throws.
            var height_geusset = Math.Abs(operk.Z - plweldline.Origin.Z) - CCBP.CopingHoleRPartDimesion.X / 2
                - HActualCorner_BeamColumn_Haunch - IActualCorner_BeamColumn_Haunch - (of1 > 0 ? TopPlate.Thickness : 0);

            if (height_geusset < 0)
                throw new Exception("P eminin bağlatı yapılan noktası yanlıştır, stiffners den yüksektir");

            GussetTriangle_Top.BaseLine = new Vector3d(height_geusset, (GussetTriangle_Top.Working_Length + 5), 0);
            // Height comes from po1's parameter less the top-plate offset, and the companion plate
            // then copies height, base line and offset.
            GussetTriangle_Top.Height = Math.Abs(po1.T) - CCBP.H_Offset_TopPlate;
            GussetTriangle_Top.Offset = new Vector2d(GussetTriangle_Top.CoverOffset, GussetTriangle_Top.CoverOffset);
            GussetTriangleBottomPlate_Top.Material = MaterialTopPlate;

            GussetTriangleBottomPlate_Top.Height = GussetTriangle_Top.Height;
            GussetTriangleBottomPlate_Top.BaseLine = GussetTriangle_Top.BaseLine;
            GussetTriangleBottomPlate_Top.Offset = new Vector2d(GussetTriangle_Top.CoverOffset, GussetTriangle_Top.CoverOffset);

            // The first layout runs when adding vz1 keeps the flange vector's length below its old
            // length plus 1.
            if ((totallenght_flange + vz1).ToVector3d().Length < totallenght_flange.Length + 1)
            {
                var mpz = Cturave.PointStart.Z;
                var inx = (totallenght_flange + vz1).X;
                // By operator precedence, vu's X is collinepos * WorkingLint + 5, so WorkingLint
                // 100 gives 105 or -95. vu is then moved one unit toward the first haunch point.
                var vu = (collinepos * GussetTriangle_Top.WorkingLint + 5) * new Vector3d(1, 0, 0);
                var wi = new Vector3d(ph[0].X, ph[0].Y, 0) - new Vector3d(vu.X, vu.Y, 0);
                vu = vu + wi.Normalize();
                GussetTriangle_Top.Reverse = false;
                GussetTriangle_Top.ReferanceLine = Line2d.BuildLine(inx, mpz, -new Vector2d(vu.X, vu.Z));
                // vi subtracts one and a half web thicknesses from vu.Y; a web of 10 gives vu.Y -
                // 15.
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
                // This layout lays the base along the column. The BaseLine worked out from the top
                // plate above is replaced by distdif, which is half the column height less the
                // absolute X of the first haunch point and NuteDim.Height; for example, 200 - 60 -
                // 30 = 110.
                var mpz = Cuhorizentalline.PointStart.Z;
                GussetTriangle_Top.Reverse = true;
                var mpy = totallenght_flange.Y + MainFrame.EndNode.Y;
                var mpx = collinepos * GussetTriangle_Top.WorkingLint + 5 + MainFrame.EndNode.X;
                var ax = new RayD(new PointD(mpx, mpy, mpz), new Vector3d(0, 1, 0));
                var bx = new RayD(new PointD((ph[0].X * MainFrame.Direction.ToInt() + MainFrame.EndNode.X), ph[0].Y + MainFrame.EndNode.Y, 0), new Vector3d(0, 0, 1));
                var distdif = Column.Height / 2 - Math.Abs(ph[0].X) - CCBP.NuteDim.Height;
                // peg is the nearest point between a horizontal ray at the flange end and a
                // vertical ray through the first haunch point.
                var polde = ax.ToRayD().nearlypoint(bx.ToRayD());
                var peg = polde.ToVector3d();
                GussetTriangle_Top.BaseLine = new Vector3d(distdif, GussetTriangle_Top.WorkingLint + 5, 0); ;
                GussetTriangle_Top.Height = Math.Abs(Cuhorizentalline.PointStart.Y - totallenght_flange.Y - MainFrame.EndNode.Y) - IActualCorner_BeamColumn_Haunch;
                GussetTriangle_Top.Material = MaterialTopPlate;


                // The bottom triangle's reference line starts at peg.X, moved by the web thickness
                // when the bolt direction is positive.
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
        public override void SetDefaults()
        {
            BoltlocaionDirection = boltline4direction.Invert;

            HActualCorner_BeamColumn_Haunch = 50;
            IActualCorner_BeamColumn_Haunch = 50;
            if (ApplyLateralTorsionalBuckling)
            {
                HActualCorner_BeamColumn_Haunch = 100;
                IActualCorner_BeamColumn_Haunch = 50;
            }
            FlangeGap = 0.0;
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
            StiffenerOrintaion = StiffenersOption.Auto;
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
