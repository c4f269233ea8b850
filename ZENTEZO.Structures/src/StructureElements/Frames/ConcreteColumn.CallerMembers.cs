using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    // Values the callers of ConcreteColumn set and read under these names.
    public partial class ConcreteColumn
    {
        public Vector3d GlobalLocationBottom { get; set; }

        public Vector3d GlobalLocationTop { get; set; }

        /// <summary>
        /// The column's axis, from its foot to its head.
        /// </summary>
        public AxisCurvePath AxisCurve => new AxisCurvePath(new ZENTEZO.SolidL.Curves.LineCurve(StartPoint, EndPoint));
    }

    /// <summary>
    /// An element's axis as a path of curves.
    /// </summary>
    public class AxisCurvePath
    {
        public AxisCurvePath(params ZENTEZO.SolidL.Curves.Curves3dBase[] curves)
        {
            CurvesPath = curves;
        }

        public ZENTEZO.SolidL.Curves.Curves3dBase[] CurvesPath { get; }
    }
}
