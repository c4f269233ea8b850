using System.Collections.Generic;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using Wire = ZENTEZO.Structures.StructureElements.SurfaceElements.Wire;

namespace ZENTEZO.Structures.StructureElements
{
    public abstract partial class ShapeElementBase
    {
        /// <summary>
        /// The shape's outline: Wires[0] is the bound, the others are its holes.
        /// </summary>
        public List<Wire> Wires = new List<Wire>();

        /// <summary>
        /// Normal of the shape's plane.
        /// </summary>
        public Vector3d Normal { get; set; }

        /// <summary>
        /// The cached bound solid of a wall-like shape (null until built).
        /// </summary>
        protected Solid _wallSolid;

        public ShapeElementBase()
        {
        }

        public ShapeElementBase(Wire bound, params Wire[] holes)
        {
            CreateWireShape(bound, holes);
        }

        public ShapeElementBase(Vector3d[] points) : this(new Wire(points))
        {
        }

        /// <summary>
        /// Sets the outline from the bound and hole wires; the normal follows the bound's plane.
        /// </summary>
        public void CreateWireShape(Wire bound, params Wire[] holes)
        {
            Wires = new List<Wire> { bound };
            Wires.AddRange(holes);
            Normal = bound.CalculatePlane().Normal;
            _wallSolid = null;
        }

        /// <summary>
        /// Takes over the other shape's outline (copied), normal, thickness, section and name.
        /// </summary>
        public void CopyFrom(ShapeElementBase other)
        {
            Wires = other.Wires.ConvertAll(w => w.CreateCopy());
            Normal = other.Normal;
            _thicknes = other._thicknes;
            Section = other.Section;
            Name = other.Name;
            _wallSolid = null;
        }

        /// <summary>
        /// Draws the shape as its B-rep solids, as every element does.

        /// </summary>
        protected void CreateWallEntity()
        {
            base.CreateEntity();
        }
    }
}
