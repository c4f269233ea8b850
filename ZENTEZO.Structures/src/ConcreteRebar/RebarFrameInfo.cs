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
            FrameCurve = Curve.LineAt(frame.DrawStart, frame.DrawEnd);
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
        /// The member's axes at reldistance (RebarFrameInfoFromFrame). Parent must be a Frame.
        /// </summary>
        public void CalculateAxis(object parent, double reldistance, out Vector3d axis1, out Vector3d axis2, out Vector3d axis3)
        {
            Frame frame = parent as Frame;


            new FrameInfos.RebarFrameInfoFromFrame(frame).CalculateAxis(reldistance, out axis1, out axis2, out axis3);
        }

        /// <summary>
        /// The member's axes at pos (RebarFrameInfoFromFrame): axis1 along it, axis2 its section's
        /// up, axis3 = axis1 x axis2.
        /// </summary>
        public void CalculateAxis(object parent, Vector3d pos, out Vector3d axis1, out Vector3d axis2, out Vector3d axis3)
        {
            Frame frame = parent as Frame;


            new FrameInfos.RebarFrameInfoFromFrame(frame).CalculateAxis(pos, out axis1, out axis2, out axis3);
        }
    }
}
