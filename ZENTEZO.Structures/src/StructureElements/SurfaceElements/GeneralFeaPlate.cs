/*
 * Represents a plain finite-element plate with its own thickness and a FrameMaterial. It is
 * exposed to meshing through FeSurfaceElement, and FeSurfaceElement.MaterialYapı forwards to the
 * public Material. A second constructor describes one section part of a member as a plate between
 * two 3D end points. It records Start and End, plus three tuples that pair the start-section and
 * end-section arrays of mesh points, model points and index maps. These members are get-only and
 * set only in that constructor.
 */
using ZENTEZO.Graphics;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Materials;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureElements.SurfaceElements
{
    public class GeneralFeaPlate : SurfaceElement, FeSurfaceElement
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateFeaPlate(Wire bound, params Wire[] delikler)
        {
        }
        /// <summary>
        /// The getter returns 0 and the setter body is empty, so a value written here is not read
        /// back.
        /// </summary>
        public float Thickness
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Solid CreateConnectivityBoundSolidInner(double solidofset)
        {
            return null;
        }
        public override NodeSt[] Nodes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }

        #region Fea Operations
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CreateFiniteElement()
        {
        }

        public override float FeThickness
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
        }
        #endregion



        public override ElementType ElementType
        {
            // Returns the default of ElementType, which is null if ElementType is a reference
            // type, as the other element classes' null returns suggest.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return default; }
        }
        public FrameMaterial Material
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        StructureElement FeSurfaceElement.StructureElement
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this; }
        }

        SolidFaceBrep FeSurfaceElement.TestFace
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }

        SolidFaceBrep FeSurfaceElement.CenterFace
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private SolidFaceBrep createface()
        {
            return null;
        }
        MaterialFE FeSurfaceElement.Material
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }

        /// <summary>
        /// Returns the FrameMaterial typed as MaterialBase, so whatever Material returns, including
        /// null, is what the interface sees.
        /// </summary>
        MaterialBase FeSurfaceElement.MaterialYapı => Material;


        NodeSt[] FeSurfaceElement.MeshNewNodes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Leaves Start and End null and every tuple as (null, null), since get-only properties can
        /// be set only in a constructor.
        /// </summary>
        public GeneralFeaPlate()
        {
        }

        /// <summary>
        /// A member's section part as a plate between its two ends: the part's mesh and model
        /// points at the start and end sections, with their index maps.
        /// </summary>
        public GeneralFeaPlate(Vector3d start, Vector3d end, Vector2d[] startmeshpoints, Vector2d[] endmeshpoints, Vector2d[] startmodelpoints, Vector2d[] endmodelpoints, int[] startindextopoint, int[] endindextopoint)
        {
            // Stores the references as passed: the arrays are not copied, so later edits by the
            // caller show up in these properties.
            Start = start;
            End = end;
            // Each tuple keeps the start section in Start and the end section in End, for example
            // MeshPoints.End is endmeshpoints.
            MeshPoints = (startmeshpoints, endmeshpoints);
            ModelPoints = (startmodelpoints, endmodelpoints);
            // The two index arrays are stored as a pair alongside the point pairs; nothing here
            // checks that their lengths match the point arrays.
            IndexToPoint = (startindextopoint, endindextopoint);
        }

        /// <summary>
        /// Get-only auto-property: it can be assigned only by a constructor, and the eight-argument
        /// one is the only one that does.
        /// </summary>
        public Vector3d Start { get; }

        public Vector3d End { get; }

        /// <summary>
        /// Named tuple elements, read as MeshPoints.Start and MeshPoints.End; ModelPoints and
        /// IndexToPoint follow the same pattern.
        /// </summary>
        public (Vector2d[] Start, Vector2d[] End) MeshPoints { get; }

        public (Vector2d[] Start, Vector2d[] End) ModelPoints { get; }

        public (int[] Start, int[] End) IndexToPoint { get; }
    }
}
