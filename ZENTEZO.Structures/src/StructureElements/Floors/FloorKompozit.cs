/*
 * Models a composite floor built on a DeckSection and acting as a FeSurfaceElement and rebar
 * parent. Its state lives in three fields: _KompozitSection, _ConcreRebarInfo and
 * _ArraySurfaceNodes. The Section setter stores a share copy of the section and then runs
 * SetValue. The ConcreRebarInfo setter stores the info and then copies concrete covers into that
 * section. Order therefore matters: a section must already be set, by a constructor or the Section
 * property, before ConcreRebarInfo is assigned. Geometry outputs come in pairs through out
 * parameters named deckent and concent, and the methods that produce them yield null for both.
 */
using System.Collections.Generic;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using Wire = ZENTEZO.Structures.StructureElements.SurfaceElements.Wire;
using ZENTEZO.Structures.Materials;
using ZENTEZO.SolidL;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.Profiles;
using ZENTEZO.SolidL.Complex;
using ZENTEZO.SolidL.Extrusion;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.SolidL.Surfaces;
using ZENTEZO.Structures.AttachedReinforceObjects.ShapeReinforces;
using ZENTEZO.SolidL.Faces;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Graphics.Colors;
using ZENTEZO.Structures.ConcreteRebar;
using ZENTEZO.Structures.ConcreteRebar.ConcreteInfos;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;
using ZENTEZO.Structures.Nodes;
using ZENTEZO.Structures.StructureObjects.StructureElements.SurfaceElements.Floors;
using ZENTEZO.Structures.ConvertStructure;
using ZENTEZO.Structures.ObjectManager.ObjectUpdater;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Results.ResultLocation;
using ZENTEZO.FiniteElements.Results.AnalysisResults.SlabAnalysisResult;
using ZENTEZO.FiniteElements.Results.DesignResults.CompositeDesignResults;
using ZENTEZO.FiniteElements.Results.ResultType;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.StructureObjects.StructureElements.SurfaceElements;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.SolidL.Intersections;
using ZENTEZO.Structures.StructureObjects;
using ZENTEZO.Structures.Tools.StructureUpdater;
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.StructureElements.Materials;
using ZENTEZO.Structures.SupportServices;
using ZENTEZO.Structures.Libraries;
using ZENTEZO.Structures.SectionDesignerConnection;
using SectionDesigner;
namespace ZENTEZO.Structures.StructureElements.Floors
{
    //Floor
    public partial class FloorKompozit : Floor, FeSurfaceElement, IRebarParent
    {
        /// <summary>
        /// Chains to the base constructor and leaves _KompozitSection unset, so assign Section
        /// before setting ConcreRebarInfo.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FloorKompozit()
            : base()
        {
        }

        /// <summary>
        /// Stores the caller's DeckSection directly, bypassing the Section setter, so no share copy
        /// is made and SetValue does not run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FloorKompozit(Wire bound, DeckSection Section)
        {
            _KompozitSection = Section;
        }

        /// <summary>
        /// Same direct field assignment as the two-argument constructor; the boundary and the
        /// params delikler wires are not stored by the code shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FloorKompozit(Wire bound, DeckSection Section, params Wire[] delikler)
        {
            _KompozitSection = Section;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void CreateSampleElement()
        {
        }

        #region Property
        public ConcreteInfoBase ConcreRebarInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _ConcreRebarInfo;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The info is stored first; the covers below are then read from RebarInfoUpLeft or
                // RebarInfoDownRight, not from this value directly.
                _ConcreRebarInfo = value;

                float coverup, coverdown;
                // Only one side's info is read. For example, if the floor is loaded on top and
                // RebarInfoUpLeft has CoverUp 3 and CoverDown 2, then Section gets Cd_Up 3 and
                // Cd_Down 2, and RebarInfoDownRight is ignored.
                if (this.IsFloorLoadedTopSide())
                {
                    coverup = RebarInfoUpLeft.CoverUp;
                    coverdown = RebarInfoUpLeft.CoverDown;
                }
                else
                {
                    coverup = RebarInfoDownRight.CoverUp;
                    coverdown = RebarInfoDownRight.CoverDown;
                }
                // This dereferences Section, so it needs a non-null _KompozitSection, which the
                // parameterless constructor does not provide.
                Section.Cd_Up = coverup;
                Section.Cd_Down = coverdown;
            }

        }
        #endregion

        /// <summary>
        /// Accepts every other element as FEA-connectable, with no check on its type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool IsFeaConnectableInner(StructureElement other)
        {
            return true;
        }

        #region floor create
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsWorkTwoSide() { return true; }
        public DeckSection Section
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _KompozitSection; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // A null value leaves the current section in place.
                if (value == null)
                    return;
                // The result of CreateShareCopy is cast back to DeckSection, so the cast throws
                // InvalidCastException if that copy is any other type.
                _KompozitSection = (DeckSection)value.CreateShareCopy();

                // Runs after the field update, so SetValue sees the new section.
                SetValue();

            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateFloorKompozit(Wire bound, params Wire[] delikler)
        {
        }
        #endregion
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

        #region entity/solid

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CreateEntity()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateFloorEntity(out SurfaceEntity deckent, out SurfaceEntity concent)
        {
            deckent = null;
            concent = null;
        }
        /// <summary>
        /// Every entry in entsall must be a SurfaceEntity, or the cast inside throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void InvertEntityForRebarShow(List<Entity> entsall)
        {
            foreach (var ent in entsall)
            {
                // The normal is recomputed and negated once per entity instead of once before the
                // loop.
                Vector3d okunneg1 = this.CalculateNormal().GetNegative();
                SurfaceEntity se = (SurfaceEntity)ent;
                // Each entity is flipped against the reversed floor normal so the rebar display
                // shows the opposite face.
                se.InvertOnNormal(okunneg1);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override SurfaceAlignment GetSurfaceAligment()
        {
            return null;
        }


        #endregion
        #region brep solid operations
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override SolidBrep[] GetBrepSolidInner(DrawingSolidOption drawoption)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override Solid[] GetTechDrawingSolidInner(DrawingSolidOption drawoption)
        {
            return null;
        }


        /// <summary>
        /// Both out parameters come back null, as in CreateFloorEntitysolidBrep and
        /// CreateFloorEntity2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateFloorEntitysolid(out Solid deckent, out Solid concent)
        {
            deckent = null;
            concent = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateFloorEntitysolidBrep(out SolidBrep deckent, out SolidBrep concent)
        {
            deckent = null;
            concent = null;
        }
        #endregion

        #region partkohlions
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateFloorEntity2(out SurfaceEntity deckent, out SurfaceEntity concent)
        {
            deckent = null;
            concent = null;
        }
        #endregion


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void UpdateStructureElementInner()
        {
        }

        //Öznitelikler
        public override NodeSt[] Nodes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }
        /// <summary>
        /// Always reads true, and the setter is empty, so assigning false has no effect.
        /// </summary>
        public bool UseAutomaticDeadLoad
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        #region fea
        #region fea create
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CreateFiniteElement()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateFiniteElementfull()
        {
        }
        #endregion
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override SurfaceShape CreateLoadShape()
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateFiniteElement_shapeload()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Frames.Frame[] GetForcedFrames()
        {
            return null;
        }

        #endregion
        #region copy
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override StructureElement CreateCopyProperties()
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ICopyObject CreateCopy(CopyData data)
        {
            return null;
        }
        #endregion

        /// <summary>
        /// Accepts every frame, with no geometric or type test.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsFrameConnectable(Frames.Frame frame)
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DisconnectElementInner()
        {
        }


        public override ElementType ElementType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }
        /// <summary>
        /// Returns the floor itself, so FEA code holding the interface can reach the structure
        /// element directly.
        /// </summary>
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
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // A null array returns before the store, so _ArraySurfaceNodes keeps its previous
                // nodes.
                if (value == null)
                    return;
                // Stores the array reference itself, so later changes the caller makes to that
                // array show through this field.
                _ArraySurfaceNodes = value;

            }
        }

    }
}
