/*
 * Defines the mat slab wall as a surface element that also implements FeSurfaceElement, so both
 * the structure model and finite-element code can use the same object. The wall's state is a set
 * of auto-properties: thickness, concrete material, rebar info, radius, two points and two
 * heights. No member here reads another, except the FeSurfaceElement base-material member, which
 * passes through the public Material property. Every accessor and method is marked NoInlining, so
 * the JIT keeps each one as its own call instead of folding its body into callers.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Curves;
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.CopyOperations;

using ZENTEZO.Structures.StructureElements.SurfaceElements;
using System.Runtime.CompilerServices;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Structures.StructureElements.Foundation
{
    /// <summary>
    /// Represents a foundation wall of a mat slab.
    /// </summary>
    public partial class MatSlabWall : SurfaceElement, FeSurfaceElement
    {
        #region Properties

        /// <summary>
        /// Gets or sets the wall thickness
        /// </summary>
        public float Thickness
        {
            // The attribute sits on each accessor, not on the property, because MethodImpl applies
            // to methods and each accessor compiles to its own method.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;

            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Gets or sets the material for this wall element
        /// </summary>
        public FrameConcreteMaterial Material
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;

            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Gets or sets the rebar information for the wall foundation
        /// </summary>
        public object FoundationBarInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;

            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        #endregion

        #region Surface
        /// <summary>
        /// Gets the alignment of this wall surface.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override SurfaceAlignment GetSurfaceAligment()
        {
            return default(SurfaceAlignment);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Creates a wall with the specified parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateWall2PH(Vector3d p1, Vector3d p2,float h1,float h2)
        {
        }
        #endregion

        /// <summary>
        /// Gets or sets the radius
        /// </summary>
        public float Radius
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;

            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void UpdateStructureElementInner()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdatePoints()
        {
        }

        public Vector3d P1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;

            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        
        public Vector3d P2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;

            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

       
        public float H1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;

            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public float H2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;

            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public bool IsEqualHeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public override NodeSt[] Nodes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        #region Fetures
        /// <summary>
        /// Creates the finite element representation of this wall.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CreateFiniteElement()
        {
        }

        /// <summary>
        /// Creates the visual representation of the wall.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CreateEntity()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void GetCurve(out Curve BaseCurve, out Curve topcurve)
        {
            BaseCurve = null;
            topcurve = null;
        }
        #endregion

        #region Solid
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Solid CreateConnectivityBoundSolidInner(double ofset)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override Solid[] GetTechDrawingSolidInner(DrawingSolidOption drawoption)
        {
            return null;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities.SurfaceEntity CreateWallEntity()
        {
            return default(ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities.SurfaceEntity);
        }
        #endregion

        #region Copy/Paste
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override StructureElement CreateCopyProperties()
        {
            return default(StructureElement);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ICopyObject CreateCopy(CopyData data)
        {
            return default(ICopyObject);
        }

        public override MoveInfo MoveInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Move(CopyData data)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TransformPoint(ZENTEZO.Structures.StructureElements.Foundation.MatSlabWall wall, MatrixDG matrix)
        {
        }
        #endregion

        /// <summary>
        /// Shell3D places the wall among the element kinds that finite-element code handles as
        /// three-dimensional shells.
        /// </summary>
        public override ElementType ElementType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ElementType.Shell3D; }
        }

        /// <summary>
        /// This and the other FeSurfaceElement members are explicit implementations, so they can be
        /// reached only through a FeSurfaceElement reference. That lets FeSurfaceElement.Material
        /// use a different type from the public Material property without a name clash.
        /// </summary>
        StructureElement FeSurfaceElement.StructureElement
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        SolidFaceBrep FeSurfaceElement.TestFace
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        SolidFaceBrep FeSurfaceElement.CenterFace
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        public override float FeThickness
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return default(float); }
        }

        MaterialFE FeSurfaceElement.Material
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Reads the public Material property on every access, so a new material assigned to the
        /// wall is what the finite-element side sees here as MaterialBase.
        /// </summary>
        MaterialBase FeSurfaceElement.MaterialYapı => Material;

        NodeSt[] FeSurfaceElement.MeshNewNodes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
    }
}
