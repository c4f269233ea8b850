/*
 * Models a straight wall from P1 to P2 whose top rises from H1 at P1 to H2 at P2, with the outline
 * on the wall line and the thickness split evenly on either side of it. Each point, height or flag
 * set triggers an update that rebuilds the base and top line curves, the four-point outline and a
 * horizontal normal, and then the holes. The brep solid is the outline moved half a thickness back
 * and extended one thickness along Normal. Each opening is cut out, and depending on the drawing
 * option, layer solids or the opening's face section are added. Before finite elements are made,
 * the wall turns its own weight into distributed gravity loads on frames lying along its foot.
 */
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.FrameLoads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Curves;
using ZENTEZO.Graphics.Drawing;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Graphics.Drawing.Entities.TextureEntities;
using ZENTEZO.Numerics;
using ZENTEZO.SolidL;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.Structures.ElementConnectors.SurfaceConnectors;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.Properties;
using Wire = ZENTEZO.Structures.StructureElements.SurfaceElements.Wire;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZENTEZO.Structures.StructureElements.Walls
{
    public partial class Wall2PH : Wall
    {
        #region constructors
        public Wall2PH() : base()
        {
        }
        /// <summary>
        /// Calls base() directly, then CreateWall2PH.
        /// </summary>
        public Wall2PH(Vector3d p1, Vector3d p2, float h1, float h2) : base()
        {
            CreateWall2PH(p1, p2, h1, h2);
        }

        /// <summary>
        /// Builds a unit-square outline in the XY plane and gives _icerikCollection a quarter-turn
        /// rotate copy and a translate copy by (0,-2,0), then updates.
        /// </summary>
        internal override void CreateSampleElement()
        {

            Wire wire = new Wire(new Vector3d(), new Vector3d(0, 1, 0), new Vector3d(1, 1, 0), new Vector3d(1, 0, 0));

            CreateWall(wire);

            Axis3d axis = new Axis3d();
            axis.Origin = new Vector3d(0.5, 1, 0.25);
            axis.YVector = new Vector3d(0, 0, 1);

            _icerikCollection.CreateCopy(new CopyOperations.RotateCopy(axis.CreateRotation(Math.PI / 2)), CopyOperations.CopyMode.MainMode);
            _icerikCollection.CreateCopy(new CopyOperations.TranslateCopy(new Vector3d(0, -2, 0)), CopyOperations.CopyMode.MainMode);


            UpdateStructureElement();
        }
        /// <summary>
        /// The four property sets each run an update before the two-point wire reaches CreateWall.
        /// CreateWall adds no hole controls here and updates again, and one last update follows.
        /// </summary>
        public void CreateWall2PH(Vector3d p1, Vector3d p2, float h1, float h2)
        {
            P1 = p1;
            P2 = p2;
            H1 = h1;
            H2 = h2;




            Wire wire = new Wire(P1, P2);
            CreateWall(wire);

            UpdateStructureElement();
        }

        /// <summary>
        /// Returns a new, empty Structure.
        /// </summary>
        public override Structure CreateLoadDistrubutemodel()
        {
            var line = new Line(P1, P2);
            var element = _icerikCollection[0];
            var opening = _openings[0];


            var distrubite = new Structure();


            Axis3d centeraxis = new Axis3d();

            centeraxis.Origin = Vector3d.Mid(Vector3d.Minimal(Wires[0].GetPoints()), Vector3d.Maximal(Wires[0].GetPoints()));

            centeraxis.XVector = new Vector3d(0, 0, 1);
            centeraxis.YVector = Wires[0].CalculatePlane().Normal;
            Vector3d distance = line.RelativeVector(centeraxis.Origin, line.P1);

            centeraxis.Origin.x = distance.x;

            return distrubite;
        }

        /// <summary>
        /// Returns copies of the base and top curves. When isgraphicpoint is false, the base is
        /// replaced by the straight P1–P2 line, taken from P2 to P1 when the line's XDirection has
        /// a positive y, and from P1 to P2 otherwise.
        /// </summary>
        public void GetCurve(out Curves3dBase BaseCurve, out Curves3dBase topcurve, bool isgraphicpoint = true)
        {


            BaseCurve = _baseCurve.CreateCopy();
            topcurve = _topCurve.CreateCopy();


            if (isgraphicpoint == false)
            {

                var line = new Line(P1, P2);

                Vector3d vp1 = new Vector3d();
                Vector3d vp2 = new Vector3d();
                if (line.XDirection.y > 0)
                {

                    vp1 = P2;
                    vp2 = P1;

                }
                else
                {
                    vp1 = P1;
                    vp2 = P2;


                }


                var wire = new Wire(vp1, vp2);

                BaseCurve = wire.Curve;





            }
        }
        #endregion constructors
        #region properties

        /// <summary>
        /// Half the thickness; setting it goes through Thickness, so a zero or negative radius is
        /// ignored.
        /// </summary>
        public float Radius
        {
            get { return Thickness / 2; }
            set { Thickness = value * 2; }
        }
        #endregion properties
        #region methods
        /// <summary>
        /// The outline is rebuilt before the holes are updated.
        /// </summary>
        protected override void UpdateStructureElementInner()
        {
            UpdatePoints();
            UpdateHoles();
        }

        /// <summary>
        /// Example: P1 (0,0,0), P2 (4,0,0) gives normal1 (0,-4,0), normalised to (0,-1,0). Points
        /// with the same x and y give a zero normal.
        /// </summary>
        private void UpdatePoints()
        {
            var wire = new Wire(P1, P2);

            _baseCurve = new LineCurve(P1, P2);
            _topCurve = new LineCurve(P1 + new Vector3d(0, 0, H1), P2 + new Vector3d(0, 0, H2));


            Vector3d normal1 = new Vector3d(P2.y - P1.y, P1.x - P2.x, 0);
            normal1 = normal1.Normalize();

            var line = new Line(P1, P2);

            // Corners come from RelativeVector on the line: x offsets of -Thickness/2 and
            // +Thickness/2 at the base, and z H2 at P2 and H1 at P1 for the top.
            Vector3d point1 = line.RelativeVector(new Vector3d(-Thickness / 2, 0, 0), line.P1);
            Vector3d point2 = line.RelativeVector(new Vector3d(Thickness / 2, 0, 0), line.P2);

            Vector3d point3 = line.RelativeVector(new Vector3d(Thickness / 2, 0, H2), line.P2);
            Vector3d point4 = line.RelativeVector(new Vector3d(-Thickness / 2, 0, H1), line.P1);

            Wires = new List<Wire> { new Wire(point1, point2, point3, point4) };

            Normal = normal1;

        }

        /// <summary>
        /// Offsets the outline curve one thickness along Normal and joins both into a wire. If
        /// TestBody rejects that side, the offset is taken along -Normal instead and used without a
        /// second test.
        /// </summary>
        protected override void GetCurve(out Curves3dBase BaseCurve, out Curves3dBase topcurve)
        {
            BaseCurve = Wires[0].Curve;



            var vector3 = Normal * Thickness;


            var curvetranslate = MoveCurve(BaseCurve, vector3);

            var newlist = new List<Curves3dBase>();
            newlist.Add(curvetranslate.CreateCopy());

            var wire = CreateWire(BaseCurve.CreateCopy(), newlist);

            Curves3dBase libCurves = wire.Curve;
            if (TestBody(libCurves))
            {
                topcurve = libCurves;
            }
            else
            {
                vector3 = -Normal * Thickness;
                curvetranslate = MoveCurve(BaseCurve, vector3);
                wire = CreateWire(BaseCurve.CreateCopy(), new[] { curvetranslate.CreateCopy() });

                libCurves = wire.Curve;
                topcurve = libCurves;

            }
        }
        /// <summary>
        /// Like the public GetCurve, but returns Curve objects built from GetMeshPoints(2) of each
        /// stored curve.
        /// </summary>
        internal override void GetCurve_eskisil(out Curve BaseCurve, out Curve topcurve, bool isgraphicpoint = true)
        {

            BaseCurve = new Curve(_baseCurve.GetMeshPoints(2));
            topcurve = new Curve(_topCurve.GetMeshPoints(2));


            if (isgraphicpoint == false)
            {

                var line = new Line(P1, P2);

                Vector3d vp1 = new Vector3d();
                Vector3d vp2 = new Vector3d();
                if (line.XDirection.y > 0)
                {

                    vp1 = P2;
                    vp2 = P1;

                }
                else
                {
                    vp1 = P1;
                    vp2 = P2;


                }


                var wire = new Wire(vp1, vp2);

                BaseCurve = new Curve(wire.GetPoints());





            }
        }
        /// <summary>
        /// Only the first curve of the organised loop is checked. At its midpoint, the tangent is
        /// crossed with the normal of curves, and the side is accepted when the third CosVector
        /// value against Normal exceeds π/2. An empty loop counts as accepted.
        /// </summary>
        private bool TestBody(Curves3dBase curves)
        {
            Curves3dBase basecurve = Wires[0].Curve;
            foreach (var item in Curves3dBase.OrganiseSingleLoop(new[] { basecurve })[0])

            {
                Vector3d tanget = item.GetTangant(item.PositionInDistance(item.GetLength() / 2));
                Vector3d normal = CurveNormal(curves);
                Vector3d vxcross = Vector3d.CreateCrossVector(tanget, normal);
                double[] cos = CosVector(Normal, vxcross);
                if (cos[2] > Math.PI / 2)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// P1 and P2 update on every set; X1 to Z2 below write the same fields one coordinate at a
        /// time.
        /// </summary>
        private Vector3d p1;

        public Vector3d P1
        {
            get { return p1; }
            set
            {
                p1 = value;
                UpdateStructureElement();
            }
        }
        private Vector3d p2;

        public Vector3d P2
        {
            get { return p2; }
            set
            {
                p2 = value;
                UpdateStructureElement();
            }
        }

        /// <summary>
        /// Both heights default to 3.5 ft expressed in metres.
        /// </summary>
        private float _height = 3.5f * (float)GlobalVariables.FeetToMeter;

        public float H1
        {
            get { return _height; }
            set { _height = value; UpdateStructureElement(); }
        }
        private float _height2 = 3.5f * (float)GlobalVariables.FeetToMeter;

        public float H2
        {
            get { return _height2; }
            set { _height2 = value; UpdateStructureElement(); }
        }
        /// <summary>
        /// Stored and triggers an update; UpdatePoints uses H1 and H2 as they are.
        /// </summary>
        private bool _isequalHeight = true;

        public bool IsEqualHeight
        {
            get { return _isequalHeight; }
            set { _isequalHeight = value; UpdateStructureElement(); }
        }


        /// <summary>
        /// Moves the bound solid half a thickness along Normal and takes the second-largest face
        /// whose normal equals Normal; fewer than two such faces makes the index throw.
        /// </summary>
        public SolidFaceBrep TestFace
        {
            get
            {
                var solid = CreateConnectivityBoundSolidInner(0);

                solid.Move(Normal * Thickness / 2);
                return ToBrep(solid).Faces.Where(te => FaceNormal(te) == Normal).OrderByDescending(te => FaceArea(te)).ToList()[1];
            }

        }
        /// <summary>
        /// The largest face whose FaceNormal equals Normal under ==, taken from the bound solid as
        /// it stands.
        /// </summary>
        public SolidFaceBrep CenterFace
        {
            get
            {
                var solid = CreateConnectivityBoundSolidInner(0);

                return ToBrep(solid).Faces.Where(te => FaceNormal(te) == Normal).OrderByDescending(te => FaceArea(te)).ToList()[0];
            }
        }
        /// <summary>
        /// The largest Normal-facing face of the filled-opening brep.
        /// </summary>
        internal override SolidFaceBrep GetBrepface(bool addhole = true)
        {
            var solidprop = (GetBrepSolid(DrawingSolidOption.FillOpenings))[0];
            return solidprop.Faces.Where(te => FaceNormal(te) == Normal).OrderByDescending(te => FaceArea(te)).ToList()[0];

        }
        public override void CreateEntity()
        {
            CreateWallEntity();
        }

        /// <summary>
        /// The wall's weight, WallUnitWeight (kN/m³) on its thickness and its outline less its
        /// openings, goes as a line load in the first dead case from P1 to P2, as high at each as
        /// the wall (H1, H2), onto the members along its line at its foot (within half its
        /// thickness of it), each taking the part of the line over it, kept in its own loads as
        /// one distributed to it.
        /// </summary>
        public override void AssingLoadsToOther()
        {
            // Only the first static dead case gets the load; with none, nothing is assigned.
            var dead = Structure.LoadManager.LoadCases.OfType<LoadCaseStatic>().FirstOrDefault(c => c.CaseType == LoadCaseType.Dead);
            if (dead == null)
                return;
            double length = (P2 - P1).Length, scale = Structure.LengthScale;
            // Load per unit of wall height: the net weight divided by the mean-height strip.
            // Example: length 4, H1 = H2 = 3, area 12, no openings, Thickness 0.2, weight 25 and
            // scale 1 give 25·0.2·12 / (4·3) = 5, so each end carries 5·3 = 15.
            double perheight = WallUnitWeight * Thickness * scale * scale * (Wires[0].GetArea() - _openings.Sum(d => d.Wires[0].GetArea())) / (length * (H1 + H2) / 2);
            // Place of p's projection on the wall line: 0 at P1, 1 at P2, and outside that range
            // beyond the ends. Example: P1 (0,0,0), P2 (4,0,0), p (1,0,0) gives 0.25.
            double along(Vector3d p) => (p - P1).Dot(P2 - P1) / (length * length);
            // A point counts only if its z matches its foot point within 1e-6 and it lies within
            // half the thickness of the line.
            bool under(Vector3d p) => (P1 + (P2 - P1) * along(p) - p) is Vector3d d && Math.Abs(d.z) < 1e-6 && d.Length <= Thickness / 2;
            // Frames whose ends have the same along value are skipped, which also keeps b - a
            // nonzero below.
            foreach (var frame in Structure.Elements.OfType<Frames.Frame>().Where(f => under(f.Start) && under(f.End) && along(f.Start) != along(f.End)))
            {
                // The part of the member under the wall (its relative places, the other's) and
                // the wall's places there (its own).
                double a = along(frame.Start), b = along(frame.End), t0 = -a / (b - a), t1 = (1 - a) / (b - a);
                // t0 and t1 are the frame fractions where the wall's 0 and 1 fall, clamped to the
                // frame. Example: a frame from along 0.5 to 1.5 gives t0 -0.5 and t1 0.5, so s is
                // 0 and e is 0.5: the frame's first half, under the wall from 0.5 to 1.
                double s = Math.Max(0, Math.Min(t0, t1)), e = Math.Min(1, Math.Max(t0, t1));
                // A frame lying wholly past either end of the wall leaves e ≤ s and gets no load.
                if (e <= s)
                    continue;
                var data = new LineLineData { OtherRelativeStart = s, OtherRelativeEnd = e, OwnRelativeStart = a + (b - a) * s, OwnRelativeEnd = a + (b - a) * e };
                frame.Loads.AddLoads(new YayılıLoadsFrame(dead, LoadType.Force, YayılıLoadDirection.Gravity, LoadAddType.Distrubuted)
                {
                    DistType = LoadDistanceType.Relatif,
                    LoadDistance1 = (float)s,
                    LoadDistance2 = (float)e,
                    LoadValue1 = GetLoadValue(data, perheight * H1, perheight * H2, s),
                    LoadValue2 = GetLoadValue(data, perheight * H1, perheight * H2, e),
                });
            }
        }

        /// <summary>
        /// Maps a place on the frame to the wall's own place and interpolates the height load
        /// there. Example, continuing the one above: own 0.5–1 over other 0–0.5 gives rel1Own 1 and
        /// rel2Own 0.5, so relother 0 maps to own 0.5; with qstart = qend = 15 both ends get 15.
        /// </summary>
        private double GetLoadValue(LineLineData data, double qstart, double qend, double relother)
        {
            double rel1Own = (data.OwnRelativeEnd - data.OwnRelativeStart) / (data.OtherRelativeEnd - data.OtherRelativeStart);
            double rel2Own = data.OwnRelativeEnd - (data.OtherRelativeEnd * rel1Own);

            // Interpolates from qstart (own 0) to qend (own 1). When the other relative start
            // equals the other relative end, the division is by zero.
            double qload = ((qend - qstart) * (rel1Own * relother + rel2Own)) + qstart;

            return qload;

        }
        /// <summary>
        /// Decides on the first entry alone: false when its own start is greater than testelement's
        /// other start, otherwise true. An empty list gives true.
        /// </summary>
        private bool IsUygun(List<LineLineData> datas, LineLineData testelement)
        {





            for (int i = 0; i < datas.Count; i++)
            {
                var item = datas[i];
                if (item.OwnRelativeStart > testelement.OtherRelativeStart)
                {
                    return false;

                }
                else
                {
                    return true;

                }



            }

            return true;

        }
        #endregion
        /// <summary>
        /// Loads go to the frames before the base builds this wall's finite elements.
        /// </summary>
        public override void CreateFiniteElement()
        {
            var wall = this;
            var walls = new[] { wall };

            wall.AssingLoadsToOther();

            base.CreateFiniteElement();
        }
        /// <summary>
        /// The finite-element thickness is the wall thickness.
        /// </summary>
        public override float FeThickness
        {
            get
            {
                return (float)Thickness;
            }
        }
        public override ElementType ElementType
        {
            get { return ElementType.Rectangular; }
        }
        internal override SolidBrep[] GetBrepSolidInner(DrawingSolidOption drawoption)
        {
            var baseWire = Wires[0].CreateCopy();
            // The outline (on the wall line, its centre) moved half the thickness against the normal.
            var oppWire = baseWire.GetPoints(Normal * -Thickness / 2);

            SolidBrep solid = new SolidBrep();



            var vector3 = Normal * Thickness;


            var curvetranslate = MoveCurve(_baseCurve, vector3);

            var newlist = new List<Curves3dBase>();
            newlist.Add(curvetranslate.CreateCopy());

            var wire = CreateWire(_baseCurve.CreateCopy(), newlist);

            Curves3dBase libCurves = wire.Curve;


            // The solid spans from the moved outline one thickness along +Normal, centred on the line.
            solid = ToBrep(new Solid(oppWire, Normal, Thickness));




            foreach (var item in _openings)
            {
                var brep = item.GetBrepSolid(drawoption)[0];

                // The wall's face (from its filled-opening solid, which needs none itself).
                var brepface = drawoption == DrawingSolidOption.FillOpenings ? null : GetBrepface();

                // Normal option: cut the opening, then add each layer's offset solid, ordered by
                // distance from the opening's first parent point moved half a thickness back.
                if (drawoption == DrawingSolidOption.Normal)
                {
                    solid = Subtract(solid, brep);

                    foreach (var layercollection in item.Layercollections)
                    {

                        var offsetvalue = Normal * -Thickness / 2;
                        var pp1 = item._parentPoint[0] + offsetvalue;
                        var lowerlayercollections = layercollection.OrderBy(te => te.Origin.Distance(pp1)).ToList();

                        // Checked for each layer collection after sorting, so a sample opening
                        // gets only the cut.
                        if (item.IsSample)
                        {
                            continue;
                        }



                        for (int i = 0; i < lowerlayercollections.Count; i++)
                        {
                            var layer = lowerlayercollections[i];

                            var layersolid = GetLayeroffset(layer);

                            if (layersolid!=null)
                            {
                                solid = Add(solid, layersolid);
                            }

                        }
                    }
                }
                else if (drawoption == DrawingSolidOption.FillOpenings)
                {
                    // FillOpenings option: the opening is cut and no layer solids are added.
                    solid = Subtract(solid, brep);
                    foreach (var layercollection in item.Layercollections)
                    {
                        for (int i = 0; i < layercollection.Count; i++)
                        {
                            var layer = layercollection[i];
                        }
                    }
                }
                else
                {

                    // Other options: the wall face is lowered 0.1 in z and intersected with the
                    // opening, and that section is added back after the cut.
                    var brepface1 = MoveFace(brepface, new Vector3d(0, 0, -0.1));
                    solid = Subtract(solid, brep);


                    solid = Add(solid, InterSectionSection(brep, brepface1));
                }
            }

            SolidBrep[] solids = new[] { solid };






            return solids;
        }
        #region From UndoRedoElement
        /// <summary>
        /// The copy keeps this wall's settings and heights and moves P1 and P2 by the copy matrix.
        /// </summary>
        public override ICopyObject CreateCopy(CopyOperations.CopyData data)
        {



            Wall2PH wall = new Wall2PH();
            wall.CopyFrom(this);

            // Going through CreateWall2PH sets the copy's outline wire afresh from the moved
            // points.
            wall.CreateWall2PH(data.Matrix.Transform(P1), data.Matrix.Transform(P2), H1, H2);

            // This update runs on the source wall, not the copy.
            UpdateStructureElement();

            return wall;
        }

        private MoveInfo _moveInfo;
        public override MoveInfo MoveInfo
        {
            get
            {
                if (_moveInfo == null)
                {
                    _moveInfo = new MoveInfo(this);
                }

                return _moveInfo;
            }
        }

        public override void Move(CopyOperations.CopyData data)
        {


            // Each point is moved by the matrix, each set running an update, followed by one more
            // update.
            TransformPoint(this, data.Matrix);
            UpdateStructureElement();


        }
        private void TransformPoint(Wall2PH wall, MatrixDG matrix)
        {
            wall.P1 = matrix.Transform(wall.P1);
            wall.P2 = matrix.Transform(wall.P2);

        }

        #endregion

        /// <summary>
        /// Returns true for every element and mode.
        /// </summary>
        public override bool IsSame(StructureElement element, SameMode mode)
        {





            return true;
        }
        #region eskisil
        /// <summary>
        /// Writes one coordinate of p1 directly and updates, bypassing the P1 setter; Y1 to Z2
        /// below follow the same pattern for p1 and p2.
        /// </summary>
        public double X1
        {
            get
            {
                return p1.x;
            }

            set
            {
                p1.x = value;
                UpdateStructureElement();
            }
        }
        public double Y1
        {
            get
            {
                return p1.y;
            }

            set
            {
                p1.y = value;
                UpdateStructureElement();
            }
        }
        public double Z1
        {
            get
            {
                return p1.z;
            }

            set
            {
                p1.z = value;
                UpdateStructureElement();
            }
        }

        public double X2
        {
            get
            {
                return p2.x;
            }

            set
            {
                p2.x = value;
                UpdateStructureElement();
            }
        }
        public double Y2
        {
            get
            {
                return p2.y;
            }

            set
            {
                p2.y = value;
                UpdateStructureElement();
            }
        }
        public double Z2
        {
            get
            {
                return p2.z;
            }

            set
            {
                p2.z = value;
                UpdateStructureElement();
            }
        }

        /// <summary>
        /// A plain auto-property, not tied to p1 or p2.
        /// </summary>
        public double Z { get; set; }
        #endregion
    }
}
