namespace ZENTEZO.Structures.ConcreteRebar
{
    using SectionDesigner;

    using ZENTEZO.Graphics;
    using ZENTEZO.Graphics.Curves;

    using Structures.StructureElements.Frames;
    using Structures.StructureElements.ShearWalls;

    public partial class RebarFrameInfo
    {

        public Curve FrameCurve;


        public RebarFrameInfo(Frame frame)
        {
            FrameCurve = frame.Curve;
        }

        public RebarFrameInfo(ShearWall2PH shearwall)
        {
            FrameCurve = shearwall.Curve;
        }

        public RebarFrameInfo(GeometricSection section, Curve curve)
        {
            FrameCurve = curve;
        }

        /// <summary>
        /// Parent must be a Frame. Otherwise frame is null and reading GlobalAlphaAngle throws.
        /// </summary>
        public void CalculateAxis(object parent, double reldistance, out Vector3d axis1, out Vector3d axis2, out Vector3d axis3)
        {
            Frame frame = parent as Frame;


            axis3 = CreateCenterCurveFromGlobalPointsInPoint(frame.GlobalAlphaAngle, reldistance, out axis1, out axis2, true);
        }

        /// <summary>
        /// axis1 is the frame's global Z. axis2 is perpendicular to both Z and the tangent-based
        /// vector, and axis3 completes the set from axis1 and axis2.
        /// </summary>
        public void CalculateAxis(object parent, Vector3d pos, out Vector3d axis1, out Vector3d axis2, out Vector3d axis3)
        {
            Frame frame = parent as Frame;


            Vector2d alpha2d = frame.GetLocalAxis(pos).T.To3D();

            Vector3den vect = new Vector3den(alpha2d, 31 / 48d);
            axis1 = frame.GlobalZAxes;
            axis2 = Vector3d.cross(frame.GlobalZAxes, vect);
            axis3 = -Vector3d.cross(axis2, axis1);
        }
    }
}
