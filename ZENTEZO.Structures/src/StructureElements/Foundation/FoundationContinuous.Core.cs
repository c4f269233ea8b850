using System.Linq;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureElements.Foundation
{
    public partial class FoundationContinuous
    {
        /// <summary>
        /// A hybrid footing is analysed as a beam line and a shell mesh together.
        /// </summary>
        public bool IsHibryd { get; set; }

        /// <summary>
        /// The copier's copy: a strip of this one's sizes between its moved ends.
        /// </summary>
        public override StructureElement NewDublicate(MatrixDG transformation)
        {
            var copy = (FoundationContinuous)base.NewDublicate(transformation);
            (copy.B, copy.B0, copy.D1, copy.D2, copy.D3) = (B, B0, D1, D2, D3);
            return copy;
        }

        /// <summary>
        /// The footing's beam line between the two nodes: the frame's own finite element.
        /// </summary>
        void CreateFrameFiniteElement(NodeSt node1, NodeSt node2)
        {
            base.CreateFiniteElement();
        }

        /// <summary>
        /// The group the footing's shell mesh is gathered in, made for this footing.
        /// </summary>
        MultiElementGroup CreateMeshFiniteElements(NodeSt node1, NodeSt node2)
        {
            return new MultiElementGroup() { PhysicalElement = this };
        }

        /// <summary>
        /// The strip's blocks from the bottom up, each an outline at its base and a height: its
        /// base B wide and D2 high, on it its web B0 wide (B where it has none) D3 high, centred
        /// on the line between its ends, up from it (sloping with it where its ends differ in level).
        /// </summary>
        public (Vector3d[] Outline, double Height)[] GetSegments()
        {
            var x = EndPoint - StartPoint;
            var n = new Vector3d(-x.Y, x.X, 0).Normalized;
            Vector3d[] Rect(double b, double z) => new[] { -n * (b / 2), x - n * (b / 2), x + n * (b / 2), n * (b / 2) }.Select(p => StartPoint + p + new Vector3d(0, 0, z)).ToArray();
            return new (Vector3d[] Outline, double Height)[] { (Rect(B, 0), D2), (Rect(B0 > 0 ? B0 : B, D2), D3) }.Where(s => s.Height > 0).ToArray();
        }

        /// <summary>
        /// The strip's body for drawings and its view: its blocks.
        /// </summary>
        internal override SolidL.Solid[] GetTechDrawingSolidInner(Namings.DrawingSolidOption drawoption)
        {
            return GetSegments().Select(s => new SolidL.Solid(s.Outline, Vector3d.ZAxis, s.Height)).ToArray();
        }

        internal override SolidL.SolidBrep[] GetBrepSolidInner(Namings.DrawingSolidOption drawoption)
        {
            return GetTechDrawingSolidInner(drawoption).Select(ShapeElementBase.ToBrep).ToArray();
        }
    }
}
