using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Structures.StructureElements.ShearWalls
{
    public partial class ShearWall2PH
    {
        /// <summary>
        /// The wall's axis: the two reference points it was placed on.
        /// </summary>
        (Vector3d P1, Vector3d P2) PrincipalAxis => (P1Referance, P2Referance);

        /// <summary>
        /// Unit vector along the wall, P1 to P2.
        /// </summary>
        Vector3d UnitVector => (P2 - P1).Normalize();

        static Vector3d UpVector => new Vector3d(0, 0, 1);

        /// <summary>
        /// The wall's outline (its bound wire) and its holes.
        /// </summary>
        Wire Boundary => Wires.FirstOrDefault();

        public IEnumerable<Wire> Holes => Wires.Skip(1);

        /// <summary>
        /// The element was read from a file (its points are kept as read).
        /// </summary>
        public bool IsLoadedFile { get; set; }

        public bool IsFehaving { get; set; }

        NodeSt[] meshNewNodes;

        public List<EdgeConstraint> Constraints { get; } = new List<EdgeConstraint>();

        public SurfaceEdgeConnectivityModel[] LastEdgeModels { get; set; }

        MaterialBase FeSurfaceElement.MaterialYapı => Material;

        /// <summary>
        /// The wall outline: the vertical rectangle on p1-p2 of the given height.
        /// </summary>
        void CreateSurfaceBoundaryInner(Vector3d p1, Vector3d p2, double height)
        {
            var up = UpVector * height;
            CreateWireShape(new Wire(p1, p2, p2 + up, p1 + up));
        }

        /// <summary>
        /// The wall's plan at its top (H2 above its axis): the axis widened by the thickness, half
        /// on each side, as the wall is aligned on its center.
        /// </summary>
        SolidL.SolidFaceBrep GetTopPlanFace(double thickness)
        {
            var side = UnitVector.Cross(UpVector) * (thickness / 2);
            var top = UpVector * H2;
            var corners = new[] { P1 + top - side, P2 + top - side, P2 + top + side, P1 + top + side };
            return new SolidL.SolidFaceBrep(corners.Select((p, i) => (SolidL.Curves.Curves3dBase)new SolidL.CurveBrep(p, corners[(i + 1) % 4])).ToArray());
        }

        /// <summary>
        /// Offset of the wall face from its axis: the horizontal offset.
        /// </summary>
        double BaseOfsetControl(bool isgraphicpoint = true)
        {
            return HorizontalOfset;
        }
    }
}
