/*
 * Trapezoidal deck profile that turns a span between two points into section points. Each geometry
 * method maps both points through Floor.TRROTATE and builds a local frame on their midpoint, with
 * x along the span turned by DirAngle and y along the normal. It places points in that frame and
 * passes the results through Floor.TRROTATE again.
 */
using CoreApi.AutoSaving;
using ZENTEZO.Structures;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureElements.Floors
{
    public class DeckSectionTrapez : DeckSection
    {
        public DeckSectionTrapez()
        {
        }

        public float a1 { get; set; }
        public float a2 { get; set; }
        public float a { get; set; }
        /// <summary>
        /// Full profile depth; the point methods place points at half of it above and below the
        /// local origin.
        /// </summary>
        public float h { get; set; }

        /// <summary>
        /// All four points sit at the span's start end, x = -span/2, at local z -h/2, 0, 0 and
        /// +h/2; filling result[3] before result[2] does not change the values.
        /// </summary>
        public override Vector3f[] GetSectionPolygonPoints(Vector3f p1, Vector3f p2, Vector3f Normal)
        {
            var P1 = (Vector3d)Floor.TRROTATE.GetDotVector(p1);
            var P2 = (Vector3d)Floor.TRROTATE.GetDotVector(p2);
            Vector3d YVector = Normal;
            // The rotation from DirAngle is applied to the unit vector from P2 to P1, and the
            // result is the local x axis.
            Vector3d XVector = DirAngle.Conv_ToradianRounded()
                               * (-(P2-P1).Normalized); //farklı sistemlerde ters dönüyor.

            Vector3d Center = Vector3d.CenterPoint(new[] { P1, P2 });

            var TransRot = Matrix4d.LocalZeroTransform(Center, XVector, YVector);
            Vector3d[] result = new Vector3d[4];
            result[0] = TransRot.GetDotVector(new Vector3d(-P1.DistanceTo(P2) * 0.5f, 0, -h * 0.5f));
            result[1] = TransRot.GetDotVector(new Vector3d(-P1.DistanceTo(P2) * 0.5f, 0, 0));
            result[3] = TransRot.GetDotVector(new Vector3d(-P1.DistanceTo(P2) * 0.5f, 0, h * 0.5f));
            result[2] = TransRot.GetDotVector(new Vector3d(-P1.DistanceTo(P2) * 0.5f, 0, 0));

            return Floor.TRROTATE.GetDotVector(result);
        }

        /// <summary>
        /// Height offsets every point in local z; a1 and a2 pull the ends inward from the half
        /// span, e.g. span 1, a2 0.15 gives x -0.35 and 0.35.
        /// </summary>
        public override Vector3f[] GetSectionTopPoints(Vector3f p1, Vector3f p2, Vector3f Normal, float height)
        {
            var P1 = (Vector3d)Floor.TRROTATE.GetDotVector(p1);
            var P2 = (Vector3d)Floor.TRROTATE.GetDotVector(p2);
            Vector3d YVector = Normal;
            Vector3d XVector = DirAngle.Conv_ToradianRounded() *(-(P2 - P1).Normalized) ; //farklı sistemlerde ters dönüyor.

            Vector3d Center = Vector3d.CenterPoint(new[] {P1, P2});

            var TransRot = Matrix4d.LocalZeroTransform(Center, XVector, YVector);

            Vector3d[] result = new Vector3d[4];
            // With span 1, a1 0.1, a2 0.15, h 0.2 and height 0, x runs -0.35, -0.4, 0.4, 0.35 and
            // z runs -0.1, 0, 0.1, 0.1.
            result[0] = TransRot.GetDotVector(new Vector3d((-P1.DistanceTo(P2) + (2*a2))*0.5f, 0, -h*0.5f + height));
            result[1] = TransRot.GetDotVector(new Vector3d((-P1.DistanceTo(P2) + (2*a1))*0.5f, 0, height));
            result[2] = TransRot.GetDotVector(new Vector3d((P1.DistanceTo(P2) - (2*a1))*0.5f, 0, h * 0.5f + height));
            result[3] = TransRot.GetDotVector(new Vector3d((P1.DistanceTo(P2) - (2*a2))*0.5f, 0, h*0.5f + height));

            return Floor.TRROTATE.GetDotVector(result);
        }

        /// <summary>
        /// Clockwise 0-360 degererandeki açı değeridir.
        /// </summary>
        public float DirAngle { get; set; }

        public override Vector3f CalculateDirVector()
        {
            // Unit x axis turned clockwise by DirAngle.
            return DirAngle.Conv_ToradianRounded() * Vector3d.I ;
        }

        /// <summary>
        /// Concrete thickness times 25, plus the steel figure from SteelMaterial.GetInfo(); e.g.
        /// TConcrete 0.12 gives 3 plus that figure.
        /// </summary>
        public override float GetUnitAreaWeight()
        {
            return TConcrete * 25 + SteelMaterial.GetInfo().DolgunDurmaAlanıKg; 
        }
    }

}
