using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.Structures.CopyOperations;

namespace ZENTEZO.Structures.StructureElements.GeneralShapeElements.Predefineshapes
{
    /// <summary>
    /// A predefined shape in space: its main point and the closed curves it is made of.
    /// </summary>
    public class GShape
    {
        public Vector3d Center;

        public List<ElipsCurve> Curves = new List<ElipsCurve>();

        public static GShape GetGShape(Vector3d center, params ElipsCurve[] curves)
            => new GShape { Center = center, Curves = curves.ToList() };

        public GShape Copy()
            => GetGShape(Center, Curves.Select(c => (ElipsCurve)c.CreateCopy()).ToArray());

        /// <summary>
        /// Moves the main point and the curves (their centres and axes) by the copy's transformation.
        /// </summary>
        public void Move(CopyData data)
        {
            Center = data.TransformVector(Center);
            foreach (var curve in Curves)
                (curve.Center, curve.XAxis, curve.YAxis) = (data.TransformVector(curve.Center), data.TransformNormal(curve.XAxis), data.TransformNormal(curve.YAxis));
        }

        /// <summary>
        /// The plan: each curve stands as a node at its centre put down on the XY plane.
        /// </summary>
        public GShape2d ToGShape2d()
            => new GShape2d { NodeShapes = Curves.Select(c => new GShape2d.NodeShape { MainPoint = new Vector3d(c.Center.X, c.Center.Y, 0) }).ToList() };
    }

    /// <summary>
    /// A predefined shape's plan: a node for each of its curves.
    /// </summary>
    public class GShape2d
    {
        public class NodeShape
        {
            public Vector3d MainPoint;
        }

        public List<NodeShape> NodeShapes = new List<NodeShape>();
    }
}
