/*
 * Models a wall-shaped shell element of a mat foundation whose geometry lives in the inherited
 * TangentSurface, while thickness, concrete material, bar info, radius and two heights are kept in
 * fields. Updating rebuilds the shell curves from that surface. Moving or copying transforms the
 * surface first and then reads P1 and P2 back from the start points of its first two curves. The
 * display entity uses Thickness, and the finite element side exposes the same thickness, the
 * material's FE material, and test and center faces taken from a planar loop solid.
 */
using FeMesher;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Curves;
using ZENTEZO.Structures;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using System.Linq;
using ZENTEZO.FiniteElements;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.StructureElements.Foundation
{
    public partial class MatSlabWall : SurfaceElement, FeSurfaceElement
    {

        float thickness;
        FrameConcreteMaterial material;
        object foundabarinfo;




        public float Thickness
        {
            get => thickness;
            set => thickness = value;
        }
        public FrameConcreteMaterial Material { get => material; set => material = value; }
        public object FoundationBarInfo { get => foundabarinfo; set => foundabarinfo = value; }
        public override SurfaceAlignment GetSurfaceAligment()
        {
            return default;
        }
        public void CreateWall2PH(Vector3d p1, Vector3d p2, float h1, float h2)
        {
        }
        public float radius;

        protected float h1, h2;
        protected bool isequalheight;

        public float Radius { get => radius; set => radius = value; }
        protected override void UpdateStructureElementInner()
        {
            // Shell curves are rebuilt from the current tangent surface, so a change to that
            // surface, as in Move, shows up only after this refresh.
            ChangeShellCurves(this.TangentSurface);
        }


        private void UpdateEdgeOffsets()
        {
        }


        public Vector3d P1 { get; set; }

        public Vector3d P2 { get; set; }
        public float H1 { get => h1; set => h1 = value; }
        public float H2 { get => h2; set => h2 = value; }
        public bool IsEqualHeight { get => isequalheight; set => isequalheight = value; }
        public override NodeSt[] Nodes => nodes;

        public override void CreateFiniteElement()
        {
            CreateMeshElements();
        }


        public override void CreateEntity()
        {
            this.AddEntity(CreateSurfaceEntity());

        }
        /// <summary>
        /// Curves at index 0 and 2 are returned as the two boundary curves; GetCurves is called
        /// once for each, so its result needs at least three entries.
        /// </summary>
        internal void GetBoundaryCurves(out Curve a, out Curve b)
        {
            a = GetCurves()[0];
            b = GetCurves()[2];
        }
        public override Solid CreateConnectivityBoundSolidInner(double ofset)
        {
            Solid result = null;
            return result;
        }
        internal override Solid[] GetTechDrawingSolidInner(DrawingSolidOption drawoption)
        {
            // Drawing solids are extruded by the material's total thickness, which can differ from
            // the Thickness used for the display entity and for FeThickness.
            return new Solid[] { TangentSurface.GetPlanarLoopSolid((float)GetMaterialTotalThickness()) };

        }


        private ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities.SurfaceEntity CreateSurfaceEntity()
        {
            return TangentSurface.GetPlanarLoopEntity(Thickness);
        }

        public override StructureElement CreateCopyProperties()
        {
            MatSlabWall matSlabWall = new MatSlabWall();
            // A zero translation keeps the copy at the same place as this wall.
            this.CopyPropertiesTo(matSlabWall, MatrixDG.CreateTranslateMatrix(Vector3d.Zero));
            return matSlabWall;
        }


        public override ICopyObject CreateCopy(CopyData data)
        {
            MatSlabWall matSlabWall = new MatSlabWall();
            this.CopyPropertiesTo(matSlabWall, data.Matrix);
            return matSlabWall;
        }

        public override MoveInfo MoveInfo
        {
            get
            {
                MoveInfo moveInfo = new MoveInfo();
                return moveInfo;

            }
        }

        public override void Move(CopyData data)
        {
            // The tangent surface is moved and P1 and P2 are read back from it; the refresh afterwards
            // rebuilds the shell curves from the moved surface.
            TangentSurface.Move(data.Matrix);
            P1 = new Vector3d(TangentSurface.Curves[0].CalculatePoint(0));
            P2 = new Vector3d(TangentSurface.Curves[1].CalculatePoint(0));
            UpdateStructureElement();
        }
        private void CopyPropertiesTo(MatSlabWall target, MatrixDG matrix)
        {
            target.isequalheight = this.isequalheight;
            target.Thickness = thickness;
            target.FoundationBarInfo = foundabarinfo;
            target.Material = material;
            target.radius = radius;
            target.h1 = h1;
            target.h2 = h2;
            // The surface is copied through the given matrix with the target passed in, and it
            // must be assigned before P1 and P2 are read below.
            target.TangentSurface = TangentSurface.CreateCopyWithSameMaterialInparameter(matrix, target);

            // P1 and P2 are read from the start points of the copied surface's curves, so they
            // follow the transformed geometry.
            Vector3d p1 = target.TangentSurface.Curves[0].CalculatePoint(0);
            Vector3d p2 = target.TangentSurface.Curves[1].CalculatePoint(0);
            target.P1 = new Vector3d(p1);
            target.P2 = new Vector3d(p2);
        }
        public override ElementType ElementType => ElementType.ShellWall;

        ZENTEZO.Structures.StructureElements.StructureElement FeSurfaceElement.StructureElement => this;

        /// <summary>
        /// A planar loop solid of FeThickness is built on every access, its faces are sorted by
        /// GetTestFaceOrder and the face with the smallest key is returned; a solid with no faces
        /// makes the indexing throw.
        /// </summary>
        SolidFaceBrep FeSurfaceElement.TestFace => TangentSurface.PlaneSection.GetPlanarLoopSolid(FeThickness).GetBrepFaces().OrderBy(x => GetTestFaceOrder(x)).ToList()[0];


        SolidFaceBrep FeSurfaceElement.CenterFace => TangentSurface.PlaneSection.GetPlanarLoopSolid(FeThickness).GetBrepFaces().OrderBy(x => GetCenterFaceOrder(x)).ToList()[0];



        public override float FeThickness => thickness;

        /// <summary>
        /// A null material gives a null FE material instead of throwing.
        /// </summary>
        MaterialFE FeSurfaceElement.Material => material?.Fematerial;

        MaterialBase FeSurfaceElement.MaterialYapı => material;


        /// <summary>
        /// Starts as an empty array, so readers see no nodes rather than null before meshing.
        /// </summary>
        NodeSt[] FeSurfaceElement.MeshNewNodes { get; set; } =new NodeSt[0];
    }
}
