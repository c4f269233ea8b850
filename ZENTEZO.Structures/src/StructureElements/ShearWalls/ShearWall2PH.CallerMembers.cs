using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Curves;

namespace ZENTEZO.Structures.StructureElements.ShearWalls
{
    // Values the callers of ShearWall2PH set and read under these names.
    public partial class ShearWall2PH
    {
        public Curve Curve { get; set; }

        public Vector3d LocationALeft { get; set; }

        public Vector3d LocationSLeft { get; set; }

        /// <summary>
        /// The wall's left edge, from its foot (S) to its head (A).
        /// </summary>
        public Frames.AxisCurvePath AxisCurve => new Frames.AxisCurvePath(new ZENTEZO.SolidL.Curves.LineCurve(LocationSLeft, LocationALeft));
    }
}
