/*
 * Defines a cantilever retaining wall with default base and stem dimensions, whose section is a
 * quadrilateral geometric section built from those dimensions.
 */
using SectionDesigner;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Structures.StructureElements.RetainWalls
{
    public partial class RetainWallKonsol : RetainWall
    {
        private float h = 1.1f;
        private float tbaseleft = 0.4f;
        private float tbaseright = 0.2f;
        private float widthbase = 3f;
        private float verticalstartdist = 0.2f;
        private float tvertical = 0.4f;
        public RetainWallKonsol()
        {
        }

        public RetainWallKonsol(Vector3d node1, Vector3d node2) : base(node1, node2)
        {
        }

        public float H { get => h; set => h = value; }
        public float TBaseLeft { get => tbaseleft; set => tbaseleft = value; }
        public float TBaseRight { get => tbaseright; set => tbaseright = value; }
        public float WidthBase { get => widthbase; set => widthbase = value; }
        public float VerticalStartDist { get => verticalstartdist; set => verticalstartdist = value; }
        public float TVertical { get => tvertical; set => tvertical = value; }

        protected override GeometricSection createsection()
        {
            // The base is centred on the wall axis by starting at -WidthBase/2. The stem runs from
            // VerticalStartDist to VerticalStartDist + TVertical, which is 0.2 to 0.6 with the
            // defaults.
            return getQuadrilateralGeomSection(WidthBase, -WidthBase / 2f, H, TBaseLeft, TBaseRight,
               VerticalStartDist,
               VerticalStartDist + TVertical);
        }

    }
}
