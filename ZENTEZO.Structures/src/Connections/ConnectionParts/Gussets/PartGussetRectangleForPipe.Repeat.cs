/*
 * Rectangular gusset for pipe frames, tilted by an angle in degrees and holding two plate slots.
 * Reading its mid-plane position runs plating and then clears reassignguset, so every read has
 * that side effect.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase.CornersChamfer;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Gussets
{
    public class PartGussetRectangleForPipe : PartGussetRectangle
    {
        public float angle = 0;
        /// <summary>
        /// Two slots, both null until assigned. CreateCopy does not carry them over.
        /// </summary>
        public PartPlate[] Plates = new PartPlate[2];
        public PartGussetRectangleForPipe() { }

        /// <summary>
        /// The gusset direction handed to the base is a copy of the frame's VDir.
        /// </summary>
        public PartGussetRectangleForPipe(ZENTEZO.Structures.StructureElements.Frames.Frame structurelement1, bool IstartNode, float angle)
            : base(structurelement1, IstartNode, structurelement1.VDir.GetCopy())
        {
            this.angle = angle;
        }
        /// <summary>
        /// Treats a.Z as a height and divides it by sin(angle) to get the slanted length. For
        /// example, angle 30 and Z 50 give 100. Only when that length exceeds ActualLength is a
        /// plane built from a and GussetDir intersected with MidPlane, and the result is scaled to
        /// cos(angle)·h, about 43.3 here. Otherwise the method returns null.
        /// </summary>
        private Vector3d? ProjectOnGussetPlane(Vector3d a)
        {
            double h = a.Z;
            double angsin = angle.ToRadian().Sin();
            double length = h / angsin;

            if (length > ActualLength)
            {
                var plan = PlanA.Create(a, GussetDir.GetCopy());
                var intrsection = MidPlane.Intersection(plan);

                Vector3d copy = Vector3d.Subtract(intrsection.Directiorn, intrsection.P0);
                copy.Length = angle.ToRadian().Cos() * h;

                return copy;
            }

            return null;
        }

        protected override void kur()
        {
            if (!reassignguset) return;
        }

        protected override Vector3d BaseMidPlanePosition
        {
            get
            {
                // plating runs while reassignguset still holds its earlier value, and the flag is
                // cleared only afterwards.
                plating();
                reassignguset = false;
                return new Vector3d();
            }
        }

        public override ConnectionElement CreateCopy()
        {
            PartGussetRectangleForPipe frame = new PartGussetRectangleForPipe();
            frame.PartNo = PartNo;
            frame.center = center;
            frame.GussetDir =GussetDir;
            frame.angle = angle;
            frame.h = h;
            frame.b = b;
            frame.innercornerchamfer = innercornerchamfer;
            frame.outercornerchamfer = outercornerchamfer;
            frame.sideofset = sideofset;

            return frame;
        }
    }
}
