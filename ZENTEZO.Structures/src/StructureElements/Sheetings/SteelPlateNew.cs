/*
 * Defines a flat plate element whose body is its first wire pushed along Normal by Thicknes. The
 * constructors check the outline, and the sample element is registered first in its section's
 * element list. CreateSheetingentitiy builds a solid entity from the front and back outlines and,
 * when createcircleholes yields a hole, adds a textured tube drawing of the holed surface. Tech
 * drawings either list the water-line entities or return the body with its hole wires cut out and
 * each opening subtracted. The hole search sets a step from Distance and XDistance, counts steps
 * along the upper edge, picks a random profile, shifts it, and keeps it only if it lies inside the
 * outline.
 */
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Graphics.Drawing.Entities.TextureEntities;
using ZENTEZO.Numerics;
using ZENTEZO.SolidL;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.Properties;
using ZENTEZO.Structures.CopyOperations;
using Drawing.Entities;
using ZENTEZO.Structures.StructureElements.Walls;
using ZENTEZO.Structures.StructureElements.Sheetings.Profiles;
using System;
using System.Linq;

using Surface = ZENTEZO.Structures.StructureElements.SurfaceElements.Surface;


namespace ZENTEZO.Structures.StructureElements.Sheetings
{
    /// <summary>
    /// Flat steel plate with thickness Thicknes; holes are placed by createcircleholes.
    /// </summary>
    public partial class SteelPlateNew : ShapeElementBase
    {
        /// <summary>
        /// Shared by all plates of this type; CreateSheetingentitiy passes it to the tube drawing
        /// of the holed surface.
        /// </summary>
        public static EntitiyTexture2d platetexture;
        static SteelPlateNew()
        {
            platetexture = new EntitiyTexture2d(Resources.steelplatetexture);
        }

        #region constructor
        /// <summary>
        /// Leaves Wires empty, so Wires[0] must be filled (for example through CreateSampleElement)
        /// before the entity, solid or hole methods run, as each reads Wires[0].
        /// </summary>
        public SteelPlateNew() : base()
        {

        }
        /// <summary>
        /// The base constructor takes the nodes before these checks run, so the base has already
        /// seen an outline that is then rejected; for example, a triangle of three nodes throws
        /// here.
        /// </summary>
        public SteelPlateNew(Vector3d[] floornodes) : base(floornodes)
        {
            // At least four coplanar nodes are required, or the constructor throws.
            if (floornodes.Length < 4)
            {
                throw new ArgumentOutOfRangeException();
            }



            // Runs only once there are at least four nodes, so the planarity test never sees a
            // shorter array.
            if (Vector3d.IsPlanar(floornodes) == false)
            {
                throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Chained so the node checks pass before the section is set through Officerrow, which
        /// writes Section.
        /// </summary>
        public SteelPlateNew(Vector3d[] floornodes, SheetingSection sec) : this(floornodes)
        {
            Officerrow = sec;
        }

        /// <summary>
        /// Officerrow is Section, so Section must be set before this runs or the final Add call
        /// fails.
        /// </summary>
        internal override void CreateSampleElement()
        {
            // Degenerate sample outline: all four corners are at the origin.
            var wire = new Wire(new Vector3d(), new Vector3d(), new Vector3d(), new Vector3d());


            CreateSheetingBasePlate(wire);
           
            // Add first removes the plate and then inserts it at index 0, so the sample stays
            // first even if it was already listed.
            Officerrow.Add(this, true);
        }

        /// <summary>
        /// Gives the same Thicknes that Getsteelsolidmodel and CreateSheetingentitiy use as the
        /// extrusion depth.
        /// </summary>
        public override double GetThickness()
        {
            return Thicknes;
        }
        #endregion

        #region properties
        /// <summary>
        /// Starts at 0.25 feet expressed in metres through FeetToMeter.
        /// </summary>
        private float _thicknes = 0.25f * (float)GlobalVariables.FeetToMeter;
        public float Thicknes
        {
            get { return _thicknes; }
            set
            {
                // Negative values are ignored; zero is accepted, unlike Wall.Thickness.
                if (value < 0)
                {

                    return;
                }
                // Every accepted value calls UpdateStructureElement, even when it equals the
                // current one.
                _thicknes = value; UpdateStructureElement();
            }
        }

        #endregion

        #region solid

        /// <summary>
        /// Ignores solidofset and always builds the body without its hole wires.
        /// </summary>
        public override Solid CreateConnectivityBoundSolidInner(double solidofset)
        {
            Solid solid;

            solid = Getsteelsolidmodel(DrawingSolidOption.FillOpenings, false);



            return solid;
        }


        internal override Solid[] GetTechDrawingSolidInner(DrawingSolidOption drawoption)
        {
            Solid[] solids = null;
            // Only FillElectric gives the water lines; every other option gives the plate body.
            if (drawoption == DrawingSolidOption.FillElectric)
            {

                // When there are no water lines this returns an empty array, not null.
                solids = _icerikCollection.WaterCreationLines.OrderBy(te => te.Dia).Select(te => te.CreateEntity()).ToArray();

            }
            else
            {
                // Builds the body with its hole wires cut out, then refreshes the bound box before
                // the openings are subtracted.
                solids = new[] { Getsteelsolidmodel(drawoption, true) };
                solids[0].UpdateBoundBox();
                foreach (var item in _openings)
                {
                    // Only the first tech-drawing solid of each opening is subtracted.
                    var brep = item.CreateTechDrawingSolid()[0];
                    solids[0] -= brep;
                }
            }

            return solids;


        }

        #endregion

        #region entities
        public override void CreateEntity()
        {
            CreateSheetingentitiy();

        }

        protected Entity CreateSheetingentitiy()
        {

            // Only the first wire is used as the outline; any other wires are not read here.
            Vector3d[] nodes = Wires[0].Points;


            // The back face is the outline moved by Thicknes along Normal.
            var plotnodes = new Vector3d[2][] {
                nodes,
                nodes.Select(te => te + Normal * Thicknes).ToArray()
            };


            var curveolus = Surface.CreateSurfaceProfile(plotnodes[0]);


            // The back profile takes the front profile's normal, so both faces are oriented the
            // same way.
            var curveber = Surface.CreateSurfaceProfile(plotnodes[1], curveolus[0].Normal);


            // Index 0 picks the front points and index 1 the back points, so curve3 profiles the
            // front outline again and curve4 the back outline, both with the front normal.
            var curve3 = Surface.CreateSurfaceProfile(new[] { curveolus[0].Points, curveber[0].Points }[0], curveolus[0].Normal).ToList();
            var curve4 = Surface.CreateSurfaceProfile(new[] { curveolus[0].Points, curveber[0].Points }[1], curveolus[0].Normal).ToList();

            // Face order is the front, the back, then the two extra profile lists.
            var faces = new[] { curveolus[0], curveber[0] }.Concat(curve3).Concat(curve4);

            var element = Sweep_profile.CreateSweeP_Profiles(Sweep_profile.ProfileTypes.WFlange, new SweepSetData(), 4, faces.ToArray());

            var solid = Curve.CreateSolidEntities(element);

            var entity = new SolidModelEntity();
            // Links the entity to this plate before the solid is added, coloured as a Shell finite
            // element.
            entity.AddStructureData(this);
            entity.AddData(solid.CreateGraphicSolid(), "", Setting.FeColors[(int)FiniteElements.ElementType.Shell]);
            Vector3d[][] holes = createcircleholes();
            // Without holes the entity keeps only the plain plate solid.
            if (holes == null) return entity;


            // The holed surface uses the front outline as its outer bound and the generated holes
            // as inner wires.
            var surfacewithsholes = new Surface(plotnodes[0], holes);

            // Tube radius 0.035 with the shared plate texture at texture offset (0.5, 0.5).
            var surface1 = surfacewithsholes.CreateTechDrawmingTube(0.035, platetexture, new Vector3d(0.5, 0.5, 0));

            // The tube is stored under the key STEELTUBE and shaded per element in the TrussLine
            // colour.
            entity.AddData(surface1, "STEELTUBE", Setting.FeColors[(int)FiniteElements.ElementType.TrussLine], ColorShadingTypes.Element);

            return entity;
        }
        /// <summary>
        /// Returns one hole wire or null; the caller uses null to mean no holes.
        /// </summary>
        private Vector3d[][] createcircleholes()
        {
            var circlevector1 = Surface.CreateSurfaceProfile(new[] { new Vector3d(11, 0, 3.448708006279436), new Vector3d(11, 0, 3.3287080062794363) }, Axis3d.GlobalYAxis);
            // The first profile of this list is the reference that SearchCyclicPosition matches
            // each chosen profile against.
            var circle1 = circlevector1[0];

            var circlevector = Surface.CreateSurfaceProfile(new[] { new Vector3d(11.43, 0, 3.5), new Vector3d(11.33, 0, 3.5) }, Axis3d.GlobalYAxis);

            // Built from the first wire; its upper edge sets the hole count, and its normal and
            // outer wire drive the inside tests.
            var surface = new ZENTEZO.Structures.Surface(Wires[0].Points);

            // Divisor is 0.55 × 7 = 3.85 feet converted to metres.
            double dist1 = GlobalVariables.FeetToMeter * 0.55 * 7;
            // Twice the clearance is added to the step, so a larger Distance means fewer steps.
            double dist1r = Distance * 2;
            // XDistance × 3.28084 converts metres to feet before adding twice Distance.
            Vector3d vector1 = new Vector3d((dist1r + XDistance * 3.28084) / dist1, 0, 0);
            // The row offset runs along the first edge; it is computed again at the start of each
            // row.
            Vector3d ust = (XDirection) * XDistance * (float)GlobalVariables.MeterToFeet;
            // Zero holes or an empty profile returns null, which the caller treats as no holes.
            int n = (int)(surface.UpperEdge.Length / vector1.Length);
            if (n == 0)
            {
                return null;
            }
            int tcount = circlevector1.Count();
            if (tcount == 0)
            {
                return null;
            }

            // Random is unseeded, so the chosen profile can differ between calls for the same
            // plate.
            Random random = new Random();

            int start = 0;

            // Starts at n and is only ever lowered, capping how many holes a row may try.
            int teksayi = n;
            // Switches between the forward branch and the reverse branch, which counts down.
            bool yon = true;
            Vector3d vxu = (vector1);
            // With n = 1, n / 2 is 0, so no row body runs and the method ends with null.
            for (int i = 0; i < n; i++)
            {
                if (yon)
                {
                    // For n of 2 or more, the first pass has i = 0 and ii = 0, so teksayi becomes
                    // 2, p becomes 1, and k takes only 0. The hole is then the chosen profile
                    // moved by ust alone.
                    for (int ii = 0; ii < n / 2; ii++)
                    {
                        ust = (XDirection) * XDistance * (float)GlobalVariables.MeterToFeet;
                        // Odd rows add a sideways offset, from a cross vector with the global Z
                        // axis, scaled like ust.
                        if (i % 2 == 1)
                        {
                            ust = ust + Surface.CreateCrossVector(Surface.CreateCyclicPossition(new[] { new Vector3d(11, 0, 3.5), new Vector3d(11.43, 0, 3.5), new Vector3d(11.33001629926286, 0, 3.5103524502767185) }, 0), Axis3d.GlobalZAxis) * XDistance * (float)GlobalVariables.MeterToFeet;
                        }
                        // The step is adjusted only when its x part is below 0.077, or below 0.038
                        // in the reverse branch.
                        if (vxu.x < 0.077)
                        {
                            vxu = vxu.Point_Samelength(vector1, 0.1);
                        }
                        int p = 0;
                        // Caps the per-row count; p drops the last hole in the row when the cap
                        // applies.
                        if (ii + 2 <= teksayi)
                        {
                            teksayi = ii + 2;
                            p = 1;
                        }
                        for (int k = 0; k < teksayi - p; k++)
                        {
                            // The upper bound tcount is exclusive. start alternates between 0 and
                            // the last value drawn, narrowing the next draw.
                            int rndValue = random.Next(start, tcount);

                            Vector3d[] nodes = circlevector1[rndValue].Points;
                            // The index where the chosen profile lines up with the reference
                            // points; it is used below to rotate the vertex order.
                            int cyclicposition = Surface.SearchCyclicPosition(nodes, circle1.Points);

                            // k steps the hole along the row by vxu, and ust moves it to the row's
                            // line.
                            var circle = nodes.Select(te => te + (vxu * k) + ust).ToArray();

                            // Even rows keep the vertex order and odd rows reverse it from the
                            // matched position.
                            if (ii % 2 == 0)
                            {
                                circle = Surface.CreateCyclicPossition(circle, cyclicposition);
                            }
                            else
                            {
                                circle = Surface.CreateReverseCyclicPossition(circle, cyclicposition);
                            }

                            if (start == 0)
                            {
                                start = rndValue;
                            }
                            else
                            {
                                start = 0;
                            }
                            Vector3d elementNormal = surface.Normal;

                            double ofset = Distance;

                            // Each point and its offsets by Distance along both sides of the
                            // normal must lie inside the outer wire, or no holes are returned.
                            foreach (var item in circle)
                            {
                                // The nested tests give up at the first point that fails, so one
                                // outside point drops the whole result.
                                if (surface.IsPointInside(item, new Wire[] { surface.OuterWire }))
                                {
                                    if (surface.IsPointInside(item - elementNormal * ofset, new Wire[] { surface.OuterWire }))
                                    {
                                        if (surface.IsPointInside(item + elementNormal * ofset, new Wire[] { surface.OuterWire }))
                                        {


                                        }
                                        else
                                        {
                                            return null;
                                        }
                                    }
                                    else
                                    {
                                        return null;
                                    }
                                }
                                else
                                {
                                    return null;
                                }
                            }


                            // Returns after the first hole that passes, so at most one hole is
                            // ever produced.
                            return new[] { circle };

                        }
                        yon = !yon;
                    }
                }
                else
                {
                    // Counts rows down from n / 2 to 1, and within a row k runs from ii - 1 down
                    // to 0.
                    for (int ii = n / 2; ii > 0; ii--)
                    {
                        ust = (XDirection) * XDistance * (float)GlobalVariables.MeterToFeet;
                        if (i % 2 == 1)
                        {
                            ust = ust + Surface.CreateCrossVector(Surface.CreateCyclicPossition(new[] { new Vector3d(11, 0, 3.5), new Vector3d(11.43, 0, 3.5), new Vector3d(11.33001629926286, 0, 3.5103524502767185) }, 0), Axis3d.GlobalZAxis) * XDistance * (float)GlobalVariables.MeterToFeet;
                        }

                        // Unlike the forward branch, there is no p here, so every ii position in
                        // the row is tried.
                        if (ii + 2 <= teksayi)
                        {
                            teksayi = ii + 2;
                        }
                        if (vxu.x < 0.038)
                        {
                            vxu = vxu.Point_Samelength(vector1, 0.1);
                        }

                        for (int k = ii - 1; k >= 0; k--)
                        {
                            int rndValue = random.Next(start, tcount);

                            Vector3d[] nodes = circlevector1[rndValue].Points;
                            int cyclicposition = Surface.SearchCyclicPosition(nodes, circle1.Points);

                            var circle = nodes.Select(te => te + (vxu * k) + ust).ToArray();

                            if (ii % 2 == 0)
                            {
                                circle = Surface.CreateCyclicPossition(circle, cyclicposition);
                            }
                            else
                            {
                                circle = Surface.CreateReverseCyclicPossition(circle, cyclicposition);
                            }

                            if (start == 0)
                            {
                                start = rndValue;
                            }
                            else
                            {
                                start = 0;
                            }


                            Vector3d elementNormal = surface.Normal;

                            double ofset = Distance;

                            foreach (var item in circle)
                            {
                                if (surface.IsPointInside(item, new Wire[] { surface.OuterWire }))
                                {
                                    if (surface.IsPointInside(item - elementNormal * ofset, new Wire[] { surface.OuterWire }))
                                    {
                                        if (surface.IsPointInside(item + elementNormal * ofset, new Wire[] { surface.OuterWire }))
                                        {


                                        }
                                        else
                                        {
                                            return null;
                                        }
                                    }
                                    else
                                    {
                                        return null;
                                    }
                                }
                                else
                                {
                                    return null;
                                }
                            }

                            return new[] { circle };


                        }
                        yon = !yon;
                    }
                }
            }
            // Reached only when no loop body produced a hole.
            return null;
        }
        #endregion


        #region Clone
        /// <summary>
        /// Uses the generic cloner; the copy matrix in data is not applied.
        /// </summary>
        public override ICopyObject CreateCopy(CopyOperations.CopyData data)
        {
            // Whatever Clone returns is cast to ICopyObject, so the copy keeps this plate's
            // geometry unchanged.
            var element = (ICopyObject)Clone();
            return element;
        }



        #endregion
        /// <summary>
        /// Leaves entities and cached geometry in place on disconnect.
        /// </summary>
        protected override void DisconnectElementInner()
        {
        }
        #region eski

        #endregion
        /// <summary>
        /// Code that switches on ElementType handles this plate as Rectangular.
        /// </summary>
        public override ElementType ElementType
        {
            get { return ElementType.Rectangular; }
        }

    }
}
