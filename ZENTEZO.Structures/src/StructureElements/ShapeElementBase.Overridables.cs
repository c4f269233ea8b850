/*
 * Default bodies for the shape members that subclasses override: unless overridden, IsFeaCutable
 * returns false, GetThickness returns 0, CalculateRebarInfo returns null and Aling does nothing.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.SurfaceElements;


namespace ZENTEZO.Structures.StructureElements
{
    // Members the subclasses of ShapeElementBase override (their overrides name them), declared here.
    public abstract partial class ShapeElementBase
    {
        public virtual bool IsFeaCutable(StructureElement testelement) { return default; }

        public virtual double GetThickness() { return default; }

        /// <summary>
        /// A plain stored value that starts at 0 unless a subclass overrides it.
        /// </summary>
        public virtual float DeadLoad { get; set; }

        public virtual SurfaceRebarInfo CalculateRebarInfo() { return default; }

        public virtual Vector3d CalculateNormal() { return default; }

        public virtual void Aling(PlaneD plane) { }
    }
}
