/*
 * A predefined cylinder shape. Its constructor builds a 3D GShape from a plane's centre and four
 * circles and keeps a 2D copy from ToGShape2d. Move updates that copy, and cylinders are compared
 * by the main points of that 2D copy.
 */
using CoreApi.AutoSaving;


namespace ZENTEZO.Structures.StructureElements.GeneralShapeElements.Predefineshapes
{
    using ZENTEZO.Graphics;
    using ZENTEZO.SolidL;
    using ZENTEZO.Structures.CopyOperations;
    using ZENTEZO.Structures.StructureElements.SurfaceElements;
    using System.Linq;

    public class CylinderShape : predefineshapebase
    {
        internal CylinderShape() : base()
        {

        }
        public CylinderShape(Vector3d start, Vector3d end, double r, double h) : this()
        {
            var plane = this.GetPlane(start, end, h);
            Vector3d center = plane.Center;
            // All four circles use the same radius, height and plane; c1 to c3 differ only by
            // passing the X, Y or Z axis as an extra argument.
            var c0 = this.Getcircle(r, h, plane);
            var c1 = this.Getcircle(r, h, plane, Vector3d.XAxis);
            var c2 = this.Getcircle(r, h, plane, Vector3d.YAxis);
            var c3 = this.Getcircle(r, h, plane, Vector3d.ZAxis);
            var shape = GShape.GetGShape(center, c0, c1, c2, c3);
            (this.Shape, Shape2d) = (shape, shape.ToGShape2d());
        }
        public override void Move(CopyData data)
        {
            this.Shape.Move(data);
            // Shape2d is rebuilt after every move so IsSame compares current points.
            this.Shape2d = this.Shape.ToGShape2d();
        }

        /// <summary>
        /// Two cylinders match when the largest distance over all node point pairs is under 0.1;
        /// any other shape type does not match.
        /// </summary>
        public override bool IsSame(predefineshapebase other)
        {
            if (other is CylinderShape shape)
            {
                // The largest of the pairwise distances decides: for example, a largest distance
                // of 0.08 matches, while 0.12 does not.
                return  crossJoin(this.Shape2d.NodeShapes.Select(x => x.MainPoint).ToArray(), shape.Shape2d.NodeShapes.Select(x => x.MainPoint).ToArray(),
                    (x, y) => x.GetDistanceTo(y)).Max() < 0.1;

            }
            return false;
        }

        public override SolidBrep GetSolid()
        {
            return default;
        }
        static CylinderShape()
        {
            // Unlike the registrations of the base and the other shapes, this one passes -1001.
            AutoSavableRegistr<CylinderShape>.Instance.RegisterToAutoSave(-1001);
        }
    }
}
