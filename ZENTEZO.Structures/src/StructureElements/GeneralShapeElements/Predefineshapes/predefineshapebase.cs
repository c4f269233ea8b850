/*
 * The abstract base for predefined shapes, plus the cone and sphere shapes. Each subclass keeps a
 * 3D Shape and a 2D Shape2d made from it by ToGShape2d, rebuilds Shape2d after moving Shape, and
 * registers itself for autosave in a static constructor. CreateCopy on the base hands out a copy
 * made by MakeCopy, typed as the base.
 */
using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.Structures.CopyOperations;


namespace ZENTEZO.Structures.StructureElements.GeneralShapeElements.Predefineshapes
{
    public abstract partial class predefineshapebase : AutoSavable
    {

       
        public predefineshapebase CreateCopy()
        {
            var newshape = this.MakeCopy();
            return newshape;
        }
        /// <summary>
        /// Protected, so only subclasses can construct it; their internal parameterless
        /// constructors chain here.
        /// </summary>
        protected predefineshapebase()
        {

        }
        static predefineshapebase()
        {
            AutoSavableRegistr<predefineshapebase>.Instance.RegisterToAutoSave();
        }
    }
    public class ConicShape : predefineshapebase
    {
        internal ConicShape() : base()
        {

        }
        public ConicShape(Vector3d planecenter, double r, double h) : this()
        {
            // Shape2d is built from whatever Shape already holds when this runs.
            this.Shape2d = this.Shape.ToGShape2d();
        }


        public override void Move(CopyData data)
        {
            // Shape moves first and Shape2d is rebuilt from it, keeping the two forms consistent.
            this.Shape.Move(data);
            this.Shape2d = this.Shape.ToGShape2d();
        }

        /// <summary>
        /// Never matches another cone; any other shape type does not match.
        /// </summary>
        public override bool IsSame(predefineshapebase other)
        {
            if (other is ConicShape shape)
            {
                return false;

            }
            return false;
        }
        public override SolidBrep GetSolid()
        {
            return default;
        }
        static ConicShape()
        {
            AutoSavableRegistr<ConicShape>.Instance.RegisterToAutoSave();

        }
    }
    public class SphereShape : predefineshapebase
    {
        internal SphereShape() : base()
        {

        }
        public SphereShape(Vector3d planecenter, double r, double h) : this()
        {
            // As in ConicShape, Shape2d comes from the current Shape.
            this.Shape2d = this.Shape.ToGShape2d();
        }
        public override void Move(CopyData data)
        {
            this.Shape.Move(data);
            // Same order as ConicShape.Move: Shape first, then its 2D form.
            this.Shape2d = this.Shape.ToGShape2d();
        }

        /// <summary>
        /// Never matches another sphere; a non-sphere does not match.
        /// </summary>
        public override bool IsSame(predefineshapebase other)
        {
            if (other is SphereShape shape)
            {
                return false;

            }
            return false;
        }
        public override SolidBrep GetSolid()
        {
            return default;
        }
        static SphereShape()
        {
            AutoSavableRegistr<SphereShape>.Instance.RegisterToAutoSave();

        }
    }
}
