/*
 * Models a concrete floor that is at once a Floor, a finite-element surface (FeSurfaceElement), a
 * rebar parent and an anchorable object. It covers section and material, mesh and load-shape
 * creation, connectivity solids, drawing solids and breps, rebar info, section cuts, and copy and
 * move. Several interface members are implemented explicitly, so they can only be reached through
 * a FeSurfaceElement or IAncharableObject reference, not through a FloorConcrete variable. The one
 * route between members is IAncharableObject.Material, whose setter wraps the material in a new
 * FloorSection and passes it through the Section property. The Section, Material and MeshNewNodes
 * setters return at once on null.
 */
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.ObjectManager;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.SolidL.Surfaces;
using ZENTEZO.FiniteElements;
using ZENTEZO.SolidL.Faces;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Intersections;
using ZENTEZO.Structures.StructureElements.Beams;
using ZENTEZO.Structures.Reinforces;
using ZENTEZO.Structures.AttachedReinforceObjects;
using ZENTEZO.Structures.AttachedReinforceObjects.ShapeReinforces;
using ZENTEZO.Tools;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.Structures.StructureObjects.PunchingReinforce;
using ZENTEZO.Structures.StructureObjects;
using ZENTEZO.Structures.ConcreteRebar;
using ZENTEZO.Structures.ConcreteRebar.ConcreteInfos;
using ZENTEZO.Structures.RebarDB.ConcreteRebarInfos;
using ZENTEZO.Structures.StructureTools.ConcreteRebarDesign;
using ZENTEZO.Structures.ObjectManager.ObjectUpdater;
using ZENTEZO.Structures.Columns;
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;
using ZENTEZO.Polyhedrons.Faces;
using ZENTEZO.Structures.Breps;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Results.ResultLocation;
using ZENTEZO.FiniteElements.Results.AnalysisResults.FloorAnalysisResult;
using ZENTEZO.FiniteElements.Results.DesignResults.ConcreteDesignResults;
using ZENTEZO.FiniteElements.Results.ResultType;
using ZENTEZO.FiniteElements.Results;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.FiniteElements.SectionCuts;
using ZENTEZO.Structures.Breps.Conversions;
using ZENTEZO.Structures.StructureTools.Meshing;
using ZENTEZO.Graphics.Drawing.Entities.GroupEntities;
using ZENTEZO.Structures.StructureTools.Tubular;
using ZENTEZO.Structures.RevitIntegration;
using ZENTEZO.Structures.SupportServices;
using ZENTEZO.Structures.StructureElements.Materials;

namespace ZENTEZO.Structures.StructureElements.Floors
{
    public class FloorConcrete : Floor, FeSurfaceElement, IRebarParent, IAncharableObject
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FloorConcrete()
        {
        }
        /// <summary>
        /// Its getter returns null and its setter body is empty, so reading back after a write
        /// yields null.
        /// </summary>
        public ConcreteInfoBase ConcreRebarInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }

        }

        /// <summary>
        /// Takes only an outer boundary Wire; the overload below also accepts hole wires.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FloorConcrete(Wire bound)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void CreateSampleElement()
        {
        }

        /// <summary>
        /// Because delikler is a params array, callers may pass zero extra wires, which gives a
        /// floor with an empty hole array rather than null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FloorConcrete(Wire bound, params Wire[] delikler)

        {
        }

        #region floor create

        /// <summary>
        /// Takes the same boundary-plus-holes shape as the matching constructor, so callers can
        /// build the geometry after default construction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateFloorDüz(Wire bound, params Wire[] delikler)
        {
        }
        #endregion
        /// <summary>
        /// Both height queries report 0 for this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override float GetFloorFullHeight()
        {
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override float GetFloorConcreteHeight()
        {
            return 0;
        }
        /// <summary>
        /// Always true, so a concrete floor is treated as working on both faces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsWorkTwoSide() { return true; }
        public FloorSection Section
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            // A null value returns before anything else runs, so null can never be applied as a
            // section.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value == null)
                    return;
            }
        }
        public FrameConcreteMaterial Material
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            // Same null guard as Section: a null material returns before doing anything.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value == null)
                    return;

            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override SurfaceAlignment GetSurfaceAligment()
        {
            return null;
        }

        #region Fea Operations
        /// <summary>
        /// Fixed to true by this expression-bodied override, so rigid-mesh elimination is requested
        /// for every concrete floor.
        /// </summary>
        public override bool IsEliminateRigitMesh => true;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CreateFiniteElement()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override SurfaceShape CreateLoadShape()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void create_hareketli_sapma_yük(ShellUserGroup shellgrup)
        {
        }


        #endregion
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override StructureElement[] GetInnerMeshElements_inner()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Solid CreateConnectivityBoundSolidInner(double solidofset)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ElementConnectivityInfoNew[] CreateConnectivityInfoNew(double ofset, ConnectivtyInfoType infotype)
        {
            return null;
        }
        /// <summary>
        /// C# requires every out parameter to be assigned before return, so callers receive null
        /// for up and side and 0 for width and height.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void calculatecutinfo(Frames.Frame fr, Curves3dBase framecurve, SurfaceBase surface, out Vector3d up, out Vector3d side, out double width, out double height)
        {
            up = null;
            side = null;
            width = 0;
            height = 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CutBeamsAndColumns()
        {
        }
        public override NodeSt[] Nodes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override Solid[] GetTechDrawingSolidInner(DrawingSolidOption drawoption)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CreateEntity()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void createdişlient()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override SolidBrep[] GetBrepSolidInner(DrawingSolidOption drawoption)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override SurfaceRebarInfo CalculateRebarInfo()
        {
            return null;
        }

        //Öznitelikler
        #region fea
        public override ElementType ElementType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }
        /// <summary>
        /// This explicit implementation returns null, unlike FloorKompozit and GeneralFeaPlate,
        /// which return the element itself.
        /// </summary>
        StructureElement FeSurfaceElement.StructureElement
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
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

        /// <summary>
        /// Reports a thickness of 0 to the finite-element side.
        /// </summary>
        public override float FeThickness
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
        }

        MaterialFE FeSurfaceElement.Material
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }


        NodeSt[] FeSurfaceElement.MeshNewNodes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            // A null node array returns at once, so null never passes this setter.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value == null)
                    return;
            }
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override SectionCutGroups[] GetSectionCutsGroups()
        {
            return null;
        }
        FrameConcreteMaterial IAncharableObject.Material
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            // The new FloorSection is built here and handed to the Section setter, so the setter's
            // null guard tests that new object, never the material. Because a new expression is
            // never null, even a null material reaches the section.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                Section = new FloorSection(value);
            }
        }

        StructureElement IAncharableObject.StructureElement
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }
        /// <summary>
        /// Returns 0 as the height seen through IAncharableObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        float IAncharableObject.GetH()
        {
            return 0;
        }

        /// <summary>
        /// The issimple flag selects the short or full form of the info string; both paths return
        /// null here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetObjectStringInfo(bool issimple)
        {
            return null;
        }
        #region copy
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Move(CopyData data)
        {
        }
        /// <summary>
        /// Returns null for any CopyData, so callers must not assume a copy object comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ICopyObject CreateCopy(CopyData data)
        {
            return null;
        }
        #endregion


    }
}
