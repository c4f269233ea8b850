/*
 * Models a plank between a start and an end point, B wide and H high, as a four-corner outline
 * wire plus solids and a display entity that are built when asked for. createcelikiskelekalası (or
 * the four-argument constructor) stores the ends and sizes, rebuilds the outline in updatebound
 * and then calls UpdateStructureElement. Setting B, H or Thicknes on its own calls only
 * UpdateStructureElement, and the inner update here is empty. The connectivity and tech-drawing
 * solids come from getsolidmodel, which sweeps an I-section sized from H and B, converted to feet,
 * along the axis and along a copy of the axis moved by Normal. CreateEntity builds a second body
 * from a longer outline with circular holes and registers it as a solid model entity.
 */
using ZENTEZO.Structures.StructureElements.Walls;
using ZENTEZO.Structures.StructureElements.Sheetings.Profiles;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Graphics.Drawing.Entities.TextureEntities;
using ZENTEZO.SolidL;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.Properties;
using System;
using System.Linq;

using Surface = ZENTEZO.Structures.StructureElements.SurfaceElements.Surface;
using Wire = ZENTEZO.Structures.StructureElements.SurfaceElements.Wire;


namespace ZENTEZO.Structures.StructureElements.Sheetings
{
    public partial class celikiskelekalası : ShapeElementBase
    {
        #region constructor
        /// <summary>
        /// Leaves the ends at their defaults and builds no outline until createcelikiskelekalası
        /// sets them.
        /// </summary>
        public celikiskelekalası() : base()
        {
        }
        public celikiskelekalası(Vector3d start, Vector3d end, float b, float h) : base()
        {
            createcelikiskelekalası(start, end, b, h);
        }


        /// <summary>
        /// Reports the plank width, read through Thicknes, which returns B.
        /// </summary>
        public override double GetThickness()
        {
            return Thicknes;
        }
        #endregion

        #region properties
        /// <summary>
        /// The axis ends; only createcelikiskelekalası writes them, and the outline, load shape and
        /// solid builders read them.
        /// </summary>
        private Vector3d _start;
        private Vector3d _end;
        /// <summary>
        /// The four corners last passed to CreateWireShape; each updatebound call replaces them.
        /// </summary>
        private Vector3d[] boundvectors;

        /// <summary>
        /// Width and height both default to 0.25 ft expressed in metres.
        /// </summary>
        private float _b = 0.25f * (float)GlobalVariables.FeetToMeter;
        /// <summary>
        /// This setter does not call updatebound, so the outline corners change only when
        /// createcelikiskelekalası or Aling runs.
        /// </summary>
        public float B
        {
            get { return _b; }
            set { _b = value; UpdateStructureElement(); }
        }
        private float _height = 0.25f * (float)GlobalVariables.FeetToMeter;
        public float H
        {
            get { return _height; }
            set { _height = value; UpdateStructureElement(); }
        }
        /// <summary>
        /// The fields are written directly rather than through the B and H setters, so none of
        /// those extra updates run, and the outline is rebuilt before the single
        /// UpdateStructureElement call.
        /// </summary>
        public void createcelikiskelekalası(Vector3d start, Vector3d end, float b, float h)
        {
            _start = start;
            _end = end;
            _b = b;
            _height = h;

            updatebound();
            UpdateStructureElement();

        }
        #endregion

        #region Update
        /// <summary>
        /// Empty, so an update leaves the outline wire as it is.
        /// </summary>
        protected override void UpdateStructureElementInner()
        {
           
        }

        /// <summary>
        /// Builds the outline from a horizontal direction perpendicular to the axis (the axis
        /// crossed with global Z) and offsets both ends a full B along it. Example: start (0,0,0),
        /// end (4,0,0), B 0.5, H 0.2 gives corners at x 0, 4, 4, 0, all at the same y of ±0.5 (the
        /// sign comes from the cross product), and z -0.1, -0.1, 0.1, 0.1. A vertical axis gives a
        /// zero cross product and so no sideways direction.
        /// </summary>
        private void updatebound()
        {
            Vector3d[] polyline = new[] { _start, _end };
            Vector3d normal = Setting.GetDirection(polyline);

            // Unit axis pointing from the end back to the start; equal ends give a zero vector
            // before Normalize.
            Vector3d xVector2 = new Vector3d(_start.x - _end.x, _start.y - _end.y, _start.z - _end.z);
            xVector2 = xVector2.Normalize();


            Vector3d yVector2;
            Vector3d zvector = new Vector3d(0, 0, 1);

            Vector3d[] bound = new Vector3d[4];

            Vector3d circlevector = Vector3d.CreateCrossVector(xVector2, zvector);
            circlevector = circlevector.Normalize();
            Vector3d normal2 = new Vector3d(xVector2.x, xVector2.y, xVector2.z);
            normal2 = normal2.Normalize();
            Vector3d normal1 = new Vector3d(-xVector2.x, -xVector2.y, -xVector2.z);
            normal1 = normal1.Normalize();
            Vector3d normal3 = circlevector * -1;
            yVector2 = new Vector3d(normal3.x, normal3.y, normal3.z);
            // u1 moves both ends a whole B to one side, so the outline is a vertical strip beside
            // the axis rather than one spanning it.
            Vector3d u1 = normal3 * B;
            Surface surface = new Structures.Surface();

            boundvectors = new Vector3d[4];

            // Each corner takes the z value of its own end, so a sloped plank gets a sloped outline
            // centred on the plank, H/2 above and below.
            boundvectors[0] = new Vector3d(_start.x + u1.x, _start.y + u1.y, _start.z - H / 2.0);

            boundvectors[1] = new Vector3d(_end.x + u1.x, _end.y + u1.y, _end.z - H / 2.0);

            boundvectors[2] = new Vector3d(_end.x + u1.x, _end.y + u1.y, _end.z + H / 2.0);

            boundvectors[3] = new Vector3d(_start.x + u1.x, _start.y + u1.y, _start.z + H / 2.0);

             boundvectors = new Vector3d[]{
                boundvectors[0].Clone(),
                boundvectors[1].Clone(),
                 boundvectors[2].Clone(),
                boundvectors[3].Clone(),};


            CreateWireShape(new Wire(boundvectors));

        }
        #endregion Update


        /// <summary>
        /// The plane argument is not used; the outline is rebuilt from the stored ends and the
        /// current B and H.
        /// </summary>
        public override void Aling(PlaneD plane)
        {
            updatebound();



        }

        /// <summary>
        /// The load shape is its deck: B wide along its line, at its underside, where it rests on
        /// the frames under it.
        /// </summary>
        public override SurfaceShape CreateLoadShape()
        {
            // across is half of B along the horizontal perpendicular, so this face is centred on
            // the axis, unlike the outline. Example: start (0,0,0), end (4,0,0), B 0.5, H 0.2
            // gives corners at y ±0.25 and z -0.1.
            var across = Vector3d.CreateCrossVector((_end - _start).Normalize(), new Vector3d(0, 0, 1)).Normalize() * (B / 2);
            var down = new Vector3d(0, 0, H / 2);
            return new SurfaceShape(new[] { _start - across - down, _end - across - down, _end + across - down, _start + across - down }, null);
        }

        /// <summary>
        /// Reads and writes the same field as B, so changing one changes the other.
        /// </summary>
        public float Thicknes
        {
            get
            {
                return B;
            }
            set
            {
                _b = value;
                UpdateStructureElement();


            }
        }
        #region solid

        /// <summary>
        /// solidofset is not read; the result is always the filled-opening sweep.
        /// </summary>
        public override Solid CreateConnectivityBoundSolidInner(double solidofset)
        {
            Solid solid;

            solid = getsolidmodel(DrawingSolidOption.FillOpenings, false);



            return solid;
        }

        private Solid getsolidmodel(DrawingSolidOption drawoption, bool useholes)
        {


            var plotnodes = new Vector3d[2][];
            plotnodes[0] = new[] { _start, _end };
            plotnodes[1] = new[] { _start + Normal, _end + Normal };

            Solid solid = null;
            var curve1 = Surface.CreateSurfaceProfile(plotnodes[0]);
            var curve2 = Surface.CreateSurfaceProfile(plotnodes[1], curve1[0].Normal);

            // Indexing the two-element array with [0] picks curve1's points, and with [1] below it
            // picks curve2's, so each side profile is built over one existing point list using
            // curve1's normal.
            var curve3 = Surface.CreateSurfaceProfile(new[] { curve1[0].Points, curve2[0].Points }[0], curve1[0].Normal);
            var curve4 = Surface.CreateSurfaceProfile(new[] { curve1[0].Points, curve2[0].Points }[1], curve1[0].Normal);

            var section = new SweepSetData();


            section.Section = FiniteElements.SectionTypes.IBeam;
            section.I = H * GlobalVariables.MeterToFeet;

            section.H = B * GlobalVariables.MeterToFeet;
            section.U1 = H / 20 * GlobalVariables.MeterToFeet;
            section.U2 = 3.0 * H / 20 * GlobalVariables.MeterToFeet;


            var curves = new Curve[] { curve1[0], curve2[0] };
            var curves1 = new Curve[] { curve3[0], curve4[0] };





            var elements = Sweep_profile.CreateSweeP_Profiles(Sweep_profile.ProfileTypes.IProfile, section, 5, curves,curves1);


            solid = Curve.CreateSolidEntities(elements);
            // The bound box is refreshed before the solid leaves this method.
            solid.UpdateBoundBox();

            return solid;
        }




        #endregion


        /// <summary>
        /// FillElectric returns one solid per water creation line, ordered by ascending Dia, or
        /// null when there are none. Any other option returns the swept body with each opening's
        /// first tech-drawing solid subtracted.
        /// </summary>
        internal override Solid[] GetTechDrawingSolidInner(DrawingSolidOption drawoption)
        {
            Solid[] solids = null;
            if (drawoption == DrawingSolidOption.FillElectric)
            {
                if (_icerikCollection.WaterCreationLines.Any())
                {
                    solids = _icerikCollection.WaterCreationLines.OrderBy(te => te.Dia).Select(te => te.CreateEntity()).ToArray();
                }
                else { return null; }
            }
            else
            {
                solids = new[] { getsolidmodel(drawoption, true) };
                solids[0].UpdateBoundBox();
                // Openings are subtracted one after another from the same solid, so overlapping
                // openings remove their union.
                foreach (var item in _openings)
                {
                    var brep = item.CreateTechDrawingSolid()[0];
                    solids[0] -= brep;
                }
            }
            return solids;


        }



        #region entities
        /// <summary>
        /// Builds the holed display entity.
        /// </summary>
        public override void CreateEntity()
        {
            CreateSheetingentitiy(true);

        }

        /// <summary>
        /// Builds the display body. The outline runs from v1 to v2 along the axis, H/2 below and
        /// above along global Z. A second copy is moved by Normal, side profiles are made from both
        /// point lists, and hole loops from createcircleholes are cut into the two main faces. All
        /// faces are swept into one solid, which is added to a new SolidModelEntity.
        /// </summary>
        protected void CreateSheetingentitiy(bool useholes)
        {

            var surface = Surface.CreateSurfaceProfileEntity(Wires[0]);

            var points = surface.SearchWire(Wire.SearchWirePosition.Inner).Points;

            // The direction is taken along the plank axis from start to end.
            Vector3d[] pp = new[] { _start, _end };



            Vector3d xVector =pp[0].Point_Samelength(pp[1], B);
           


            Vector3d zvector = Axis.GlobalZDirection();
            int s = 10;

            Vector3d circlevector = Vector3d.CreateCrossVector(xVector, zvector);
            circlevector = circlevector.Normalize();
            Vector3d normal2 = new Vector3d(xVector.x, xVector.y, xVector.z);
            normal2 = normal2.Normalize();
            Vector3d normal1 = new Vector3d(-xVector.x, -xVector.y, -xVector.z);
            normal1 = normal1.Normalize();
            Vector3d normal3 = circlevector * -1;

            // v1 steps back from _start and v2 forward from _end by (B/2)·xVector, so this body
            // extends past both ends of the axis.
            Vector3d v1 = _start - (B / 2) * xVector;
            Vector3d v2 = _end + (B / 2) * xVector;



            // Corners in the order start-below, end-below, end-above, start-above.
            Vector3d[] nodes = { v1 + (-H / 2) * zvector, v2 + (-H / 2) * zvector, v2 + (H / 2) * zvector, v1 + (H / 2) * zvector };
            // These holes belong to the first face; the second face gets a fresh set moved by
            // Normal.
            Vector3d[][] holes = createcircleholes(xVector, Offset);

           



            var plotnodes = new Vector3d[2][] {
                nodes,
                nodes.Select(te => te + Normal).ToArray()
            };


            var curveolus = Surface.CreateSurfaceProfile(plotnodes[0],holes: holes);


            // Every point of the new hole loops is shifted by Normal so they line up with the
            // first face's holes.
            var curveber = Surface.CreateSurfaceProfile(plotnodes[1], curveolus[0].Normal, holes: createcircleholes(xVector, Offset).Select(te => te.Select(te1 => te1 + Normal).ToArray()).ToArray());


            var curve3 = Surface.CreateSurfaceProfile(new[] { curveolus[0].Points, curveber[0].Points }[0], curveolus[0].Normal).ToList();
            var curve4 = Surface.CreateSurfaceProfile(new[] { curveolus[0].Points, curveber[0].Points }[1], curveolus[0].Normal).ToList();

            var faces = new[] { curveolus[0], curveber[0] }.Concat(curve3).Concat(curve4);


           

            var section = new SweepSetData();
            // Same section sizes as getsolidmodel, here cast to float, but swept through the full
            // face set.
            section.U1 = H / 20 * (float)GlobalVariables.MeterToFeet;
            section.U2 = 3.0 * H / 20 * (float)GlobalVariables.MeterToFeet;
            section.H = (float)B * (float)GlobalVariables.MeterToFeet;
            section.I = H * (float)GlobalVariables.MeterToFeet;
            section.Section = FiniteElements.SectionTypes.IBeam;

            var element = Sweep_profile.CreateSweeP_Profiles(Sweep_profile.ProfileTypes.IProfile, section, 4, faces.ToArray());

            var solid = Curve.CreateSolidEntities(element);

            

            var entity = new SolidModelEntity();
            entity.AddStructureData(this);
            // The entity holds this element and the solid's graphic form, coloured with the shell
            // colour from Setting.FeColors.
            entity.AddData(solid.CreateGraphicSolid(), "", Setting.FeColors[(int)FiniteElements.ElementType.Shell]);


        }
        /// <summary>
        /// Makes n copies of one fixed two-point profile on the global Y axis, each with
        /// curve5[0].Length sample points. Copy i is moved by i·XDistance along x and H/2 down. n
        /// is UpperEdge's length divided by XDistance, truncated. Example: UpperEdge 10 and
        /// XDistance 3 give 3 loops at x offsets 0, 3 and 6. An edge shorter than XDistance gives
        /// an empty array.
        /// </summary>
        private Vector3d[][] createcircleholes(Vector3d axis3, double ofset)
        {
            var curve5 = Surface.CreateSurfaceProfile(new[] { new Vector3d(11, 0, 3.8), new Vector3d(11, 0, 3.3) }, Axis3d.GlobalYAxis);

            var surface = new ZENTEZO.Structures.Surface(this._units[0].SurfaceCenterPoint);


            double dist1 = 1;
            Vector3d vector1 = new Vector3d(XDistance / dist1, 0, 0);
            Vector3d ust = new Vector3d(0, 0, -H / 2);
            int n = (int)(surface.UpperEdge.Length / vector1.Length);



            var circles = new Vector3d[n][];
            for (int i = 0; i < n; i++)
            {
                Vector3d[] nodes = new Vector3d[curve5[0].Length];
                for (int j = 0; j < nodes.Length; j++)
                {
                    // Samples at j/Length, for example 0, 0.25, 0.5 and 0.75 when Length is 4, so
                    // the parameter value 1 itself is never taken.
                    nodes[j] = curve5[0].GetPoint((double)j / nodes.Length, 0);
                }


                for (int j = 0; j < nodes.Length; j++)
                {
                    nodes[j] = nodes[j] + ((vector1 * i) + ust);
                }

                circles[i] = nodes;



            }
            return circles;
        }


        #endregion
        #region Clone
        /// <summary>
        /// Returns Clone() without applying data.Matrix, so the copy sits where this plank is.
        /// </summary>
        public override ICopyObject CreateCopy(CopyOperations.CopyData data)
        {
            var element = (ICopyObject)Clone();
            return element;
        }

        #endregion
        #region eski
        protected override void DisconnectElementInner()
        {

        }
        #endregion
        public override ElementType ElementType
        {
            get { return ElementType.Rectangular; }
        }

    }
}
