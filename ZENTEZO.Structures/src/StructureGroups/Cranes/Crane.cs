/*
 * Models a crane as a structural element running between two end points, Bas and Son, with its
 * lifted load, self weight, wheel spacing and wheel count. The two points feed its nodes, moves,
 * copies, drawing solids and moving loads. Its drawing solid is a runway beam made of two mirrored
 * end profiles, joined with a lower box inset from both ends, with sizes multiplied by 1000.
 * CraneLoadCase turns the same ends into two opposite moving loads resolved onto the left and
 * right frames.
 */
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Linq;

namespace ZENTEZO.Structures.StructureGroups.Cranes
{
    public partial class Crane : StructureElement
    {
        public Crane() : base()
        {

        }
        public Crane(Vector3d bas, Vector3d son)
        {
            Bas = bas;
            Son = son;
        }

        /// <summary>
        /// With the defaults each rail has 8 / 2 = 4 wheels, so WheelLoad gives RMax = (16000 / 2 +
        /// 32000) / 4 = 10000 and Rmin = 8000 / 4 = 2000. The wheel count is halved in whole
        /// numbers, so 7 wheels count as 3 per rail.
        /// </summary>
        public float KrenkaldırmaYükü { get; set; } = 32000f;
        public float KrenkendiAğırlığı { get; set; } = 16000f;
        /// <summary>
        /// The wheel spacing is multiplied by 1000 for the drawing solids and passed unchanged to
        /// both moving loads.
        /// </summary>
        public float TekerleklerArasıMesafe { get; set; } = 3f;
        public int TekerlekSayısı { get; set; } = 8;

        /// <summary>
        /// A wheel's vertical loads (EN 1991-3 2.5.2.1, Figure 2.2), in N as the crane's values:
        /// the self weight shared by the two rails and, the crane holding no hook approach, the
        /// load lifted all on the rail the hook is at, over the TekerlekSayısı / 2 wheels of a
        /// rail: RMax = (self weight / 2 + load lifted) / wheels, Rmin = self weight / 2 / wheels.
        /// </summary>
        public WheelLoad WheelLoad => new WheelLoad { RMax = (KrenkendiAğırlığı / 2 + KrenkaldırmaYükü) / (TekerlekSayısı / 2), Rmin = KrenkendiAğırlığı / 2 / (TekerlekSayısı / 2) };


        public override bool IsAvaibleForSteelAssembly()
        {
            return true;
        }

        public Vector3d Bas { get; set; }
        public Vector3d Son { get; set; }

        public override NodeSt[] Nodes => new[] { new NodeSt(Bas), new NodeSt(Son) };

        /// <summary>
        /// Entities always ends up as an empty array, since create_kren_ents returns one.
        /// </summary>
        public override void CreateEntity()
        {
            uygulamayukle();

            Entities = create_kren_ents();
        }
        public override void Move(CopyData data)
        {
            Bas = data.MovePoint(Bas).ToVectorM();
            Son = data.MovePoint(Son).ToVectorM();
        }
        /// <summary>
        /// A new MoveInfo is built on each read: the crane cannot be rotated, and each end point is
        /// listed as its own location pair.
        /// </summary>
        public override MoveInfo MoveInfo 
        { 
            get 
            {
                var k = new MoveInfo(this, this);
                k.Rotatable = false;
                k.Locations = new() {
                    new(Bas, Bas), new(Son, Son)
                };

                return k;
            } 
        } 

        private SurfaceEntity[] create_kren_ents()
        {
            return new SurfaceEntity[] { };
        }
        internal override Solid[] GetTechDrawingSolidInner(DrawingSolidOption drawoption)
        {
            // When the two ends are similar, the solids come from GetCranesSolids; otherwise they
            // are built here. Either way only the first two solids are joined.
            var solids = Bas.Similar(Son) ? GetCranesSolids() : create_cranesolids();
            return solids[0].Union(solids[1]);
        }
        private Solid[] create_cranesolids()
        {
            double h1 = 0.024f * 1000;
            double h2 = 0.058f * 1000;
            var b = 0.5f * 1000;
            var l_s = TekerleklerArasıMesafe * 1000;

            var l = (Son - Bas).Norm;

            var point1 = Bas;
            var point2 = Son;

            // The lower box starts and ends 15 in from each end along the run. With Bas (0, 0, 0)
            // and Son (10000, 0, 0), l is 10000 and the box runs from (15, 0, 0) to (9985, 0, 0).
            var lol = 15;
            var point11 = point1 + (point2 - point1) / l * lol;
            var point22 = point2 - (point2 - point1) / l * lol;

            var s = Create_Crane_beam(point1, point2, b, h1, h2, l_s, 90);
            var s1 = Create_Crane_altbeam(point11, point22, b, h1);
            var kren = s.Union(new[] { s1 }).Select(x => x.Translate(0, 0, 0)).ToArray();
            foreach (var x in kren) x.Material = MaterialLibrary.St37_Dokme;
            return kren;
        }
        private Solid Create_Crane_beam(Vector3d start, Vector3d end, double b, double h1, double h2, double l_h1, double l_egim)
        {
            var initVector = new Vector3d(0, 0, 1);
            // The default side direction is the cross product with Z. Runs along the X axis or
            // horizontal runs replace it with a direct cross product.
            var beamDir = initVector.CrossProduct(end - start);

            if (end.Subtract(start).Y == 0)
            {
                beamDir = end.Subtract(start).CrossProduct(initVector);
            }
            else if (end.Subtract(start).Z == 0)
            {
                beamDir = end.Subtract(start).CrossProduct(initVector);
            }

            // Example along X with start (0, 0, 0), end (L, 0, 0) and b 500: beamDir is (0, -L,
            // 0), so point1 is (0, -250, 0), point2 (90, -250, 0), point3 (3090, -250, 24) and
            // point4 (3090, -250, 82) at the default spacing.
            var point1 = start + beamDir.Unitize() * b / 2;

            var point2 = point1 + (end - start).Unitize() * l_egim;

            var point3 = point2 + initVector * h1 + (end - start).Unitize() * l_h1;

            var point4 = point3 + initVector * h2;

            KrenDetailSolid.CreateProfile(point1, point2, point3, point4, initVector, beamDir, out Solid s1, out Solid s2);
            // Each offset from start is reflected through end, so the second profile faces back
            // from the far end on the other side: point1 maps to (L, 250, 0).
            KrenDetailSolid.CreateProfile(end - (point1 - start),
            end - (point2 - start), end - (point3 - start),
            end - (point4 - start), initVector, beamDir, out Solid s3, out Solid s4);
            var s = s1.Union(new[] { s2, s3, s4 } ).Unite();

            return s;
        }

        private Solid Create_Crane_altbeam(Vector3d start, Vector3d end, double b, double h)
        {
            var initVector = new Vector3d(0, 0, 1);
            var beamDir = initVector.CrossProduct(end - start);



            if (end.Subtract(start).X == 0)
            {
                beamDir = end.Subtract(start).CrossProduct(initVector);
            }


            var point1 = start + beamDir.Unitize() * b / 2;

            // point2 is the end shifted by the same side offset as point1 and lowered by h.
            var point2 = end - (start - point1) - initVector * h;



            return point1.CreateBoxHD(beamDir, end - point1, initVector, point2);
        }

        public override StructureElement CreateCopyProperties()
        {
            return base.CreateCopyPropertiesBase<Crane>();
        }

        /// <summary>
        /// A crane of the same values between the two moved end points.
        /// </summary>
        public override StructureElement NewDublicate(MatrixDG transformation)
        {
            var copy = (Crane)CreateCopyProperties();
            copy.Bas = transformation.Transform(Bas);
            copy.Son = transformation.Transform(Son);
            return copy;
        }
        /// <summary>
        /// Both loads use the crane's wheel spacing. The left load runs from Bas to Son over
        /// beamlefts and the right load from Son to Bas over beamrights, and each is resolved onto
        /// its frames before the load case is built.
        /// </summary>
        public LoadCaseCrane CraneLoadCase(Frame[] beamlefts, Frame[] beamrights)
        {
            var sol = new MovingLoad(Bas.ToVectorM(), Son.ToVectorM(), TekerleklerArasıMesafe);
            var sag = new MovingLoad(Son.ToVectorM(), Bas.ToVectorM(), TekerleklerArasıMesafe);

            sol.ResolveToFrames(beamlefts);
            sag.ResolveToFrames(beamrights);

            return new LoadCaseCrane(this, sol, sag);
        }
    }
}
