/*
 * Models a continuous strip footing as a concrete beam between two nodes, with a section built
 * from its widths B and B0 and heights D2 and D3. The two-node constructor lays out the frame
 * line, assigns the concrete material, takes the level Z and sets a footing shape.
 * CreateFiniteElement first runs createframefe, then adds a shell mesh for hybrid footings or
 * footings with cut mat slabs, and otherwise another frame element, before UpdateStructureElement.
 * Several overrides and interface members return null, default, zero or the footing itself.
 */
using System;
using System.Linq;
using SectionDesigner;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.ConcreteRebar;
using ZENTEZO.Structures.ConcreteRebar.ConcreteInfos;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.StructureElements.Foundation
{
    public partial class FoundationContinuous : ConcreteBeamBase, IFoundation, IAncharableObject, IRebarParent
    {
        #region Cosntructors
        public ConcreteInfoBase ConcreRebarInfo { get; set; }
        public FoundationContinuous() : base()
        {
        }

        /// <summary>
        /// Always reports the footing as available for steel assembly.
        /// </summary>
        public override bool IsAvaibleForSteelAssembly()
        {
            return true;
        }
        /// <summary>
        /// Runs the base setup through the parameterless constructor first, then lays the footing
        /// out between the two nodes.
        /// </summary>
        public FoundationContinuous(Vector3d node1, Vector3d node2) : this()
        {
            this.CreateFoundationContinuous(node1, node2);
        }
        #endregion


        public double Z { get; set; }

        protected override void UpdateDesignType()
        {

        }

        /// <summary>
        /// B is the base width and B0 the web width; createsection uses B for the web wherever B0
        /// is zero or less.
        /// </summary>
        public float B { get; set; }
        public float B0 { get; set; }
        public float D1 { get; set; }
        public float D2 { get; set; }
        public float D3 { get; set; }
        /// <summary>
        /// The total height is D2 plus D3, so D2 = 0.5 and D3 = 0.3 give D = 0.8; D1 takes no part
        /// in it.
        /// </summary>
        public float D => D2 + D3;

        public Column[] Columns { get; }

        protected override SectionBound GetDockBound(bool isstart)
        {
            return default;
        }

        public FoundationSingleShape FootingType { get; set; }

        protected override StructureElement[] GetInnerMeshElements_inner()
        {
            return null;
        }


        /// <summary>
        /// Starts as an empty array, so the Length checks in CreateFiniteElement and createframefe
        /// see zero slabs until the property is set.
        /// </summary>
        public MatSlab[] CuttetSlaps { get; set; } = new MatSlab[0];

        /// <summary>
        /// Derives the frame and slab conditions that createframefe branches on. Every value is
        /// returned through out parameters, and no field is changed.
        /// </summary>
        void calculatecondition(out bool isframeexist, out float frameheight, out float matslapthick, out float matconnectivitythicknes)
        {
            // Counts as a frame only with exactly one column, so a null array or two columns both
            // give false.
            isframeexist = Columns != null && Columns.Count() == 1;
            frameheight = 0;

            // The frame height is the B of that single column, so a column with B = 0.4 gives 0.4.
            if (isframeexist) frameheight = Columns[0].B;


            // Max throws on an empty sequence, so with no cut slabs the thickness falls back to 0.
            // Slabs with thickness 0.4 and 0.6 give 0.6.
            matslapthick = CuttetSlaps.Length > 0 ? CuttetSlaps.Max(t => t.Thickness) : 0;

            // Slabs without a connectivity thickness are skipped. The max is then taken over the
            // connectivity thicknesses of the cut slabs.
            var connectedMatSlabProjectionsThicknessesBeforeContinuous = CuttetSlaps.Select(t => t.connectivitythicknes).Where(t => t != null)
                .Select(t => t.Value);

            // With connectivity thicknesses null, 0.3 and 0.5 the result is 0.5. If every value is
            // null, the count check leaves it at 0.
            matconnectivitythicknes = 0;
            if (connectedMatSlabProjectionsThicknessesBeforeContinuous.Count() > 0)
            {
                matconnectivitythicknes = (float)connectedMatSlabProjectionsThicknessesBeforeContinuous.Max();
            }
        }

        public ConcreteBeam CreateFoundationBeamIfExist()
        {

            return null;
        }

        public override ElementConnectivityInfoNew[] CreateConnectivityInfoNew(double ofset, ConnectivtyInfoType infotype)
        {
            return null;
        }

        public override NodeSt[] Nodes
        {
            get
            {
                return null;

            }
        }


        public override void CreateIsolatedFoundationFeModel()
        {
        }

        /// <summary>
        /// The frame element always comes first. Then the branch below adds either a mesh or a
        /// further frame element, and the element update runs last.
        /// </summary>
        public override void CreateFiniteElement()
        {


            createframefe();

            var iscreateisolated = Structure.StructureStandards.SeparateFoundationModel;

            // Hybrid footings always get the mesh. Other footings get it only when they cut mat
            // slabs, and otherwise get a frame element between their nodes.
            if (IsHibryd)
            {
                createmeshfe(iscreateisolated);
            }

            else
            {
                if (CuttetSlaps.Length > 0) createmeshfe(iscreateisolated);
                else
                {
                    CreateFrameFiniteElement(Node1, Node2);

                }
            }
            UpdateStructureElement();

            return;



        }

        void createframefe()
        {
            var isIsolatedFoundation = Structure.StructureStandards.SeparateFoundationModel;

            // With a separate foundation model the frame element is made at once, and
            // calculatecondition is never run.
            if (isIsolatedFoundation)
            {
                CreateFrameFiniteElement(Node1, Node2);
                return;


            }

            calculatecondition(out var frameexist, out var h, out var matslapthick, out var matconnectivitytickness);


            // Each branch below, as well as the final line, creates the same frame element between
            // Node1 and Node2. The conditions only decide at which return this happens.
            if (frameexist && !IsHibryd && CuttetSlaps.Length == 0)
            {
                CreateFrameFiniteElement(Node1, Node2);
                return;

            }
            if (!frameexist && !IsHibryd && CuttetSlaps.Length > 0)
            {
                CreateFrameFiniteElement(Node1, Node2);
                return;

            }

            if (!frameexist && !IsHibryd && CuttetSlaps.Length == 0)
            {
                CreateFrameFiniteElement(Node1, Node2);
                return;

            }
            if (frameexist && !IsHibryd && CuttetSlaps.Length > 0)
            {
                CreateFrameFiniteElement(Node1, Node2);
                return;

            }
            if (!frameexist && !IsHibryd && CuttetSlaps.Length > 0)
            {
                CreateFrameFiniteElement(Node1, Node2);
                return;

            }
            CreateFrameFiniteElement(Node1, Node2);

        }

        /// <summary>
        /// The footing's shell mesh on the soil, with the subgrade modulus of the structure's
        /// settings.
        /// </summary>
        FiniteElements.Groups.MultiElementGroup createmeshfe(bool iscreateisolated)
        {

            // Meshes the footing between its two nodes and hands the resulting element group back
            // to the caller.
            var group = CreateMeshFiniteElements(Node1, Node2);
            return group;
        }
        public override ElementType ElementType => ElementType.Element2D;
        public void CreateFoundationContinuous(Vector3d node1, Vector3d node2)
        {
            // As a single footing: of C25/30 concrete, at the level of its nodes; here on the
            // line between them.
            CreateFrame(node1, node2);
            MaterialType = 6;
            Material = new Materials.FrameConcreteMaterial(31000, 0.2f, (float)Materials.FrameMaterial.ConcreteVolumeWeight, 1e-5f, "C25/30");
            // The level comes from node1 alone, so nodes at Z = -1.5 and Z = -1.2 give Z = -1.5.
            Z = node1.Z;
            FootingType = new FoundationSingleShape();
        }

        public override void CreateEntity()
        {

        }

        protected override void UpdateStructureElementInner()
        {

        }

        void ControlDirection(Vector3d node1, Vector3d node2)
        {
        }

        /// <summary>
        /// Builds the strip's section: its base B wide and D2 high, on it its web B0 wide (B where it has none) up to D.
        /// </summary>
        internal GeometricSection createsection()
        {
            // For B = 1.2, B0 = 0.4, D2 = 0.5 and D3 = 0.3, the outline runs (-0.6,0), (0.6,0),
            // (0.6,0.5), (0.2,0.5), (0.2,0.8), (-0.2,0.8), (-0.2,0.5), (-0.6,0.5) and closes back
            // at its start. That is an inverted T, symmetric about the vertical axis with its
            // bottom at 0.
            var Section = new GeneralShapeSection(new ShapeSectionGraphicsData(RegionData.CreatePolygonRegion(new[]
            {
                new Vector2d(-B / 2, 0), new Vector2d(B / 2, 0), new Vector2d(B / 2, D2), new Vector2d((B0 > 0 ? B0 : B) / 2, D2), new Vector2d((B0 > 0 ? B0 : B) / 2, D), new Vector2d(-(B0 > 0 ? B0 : B) / 2, D), new Vector2d(-(B0 > 0 ? B0 : B) / 2, D2), new Vector2d(-B / 2, D2), new Vector2d(-B / 2, 0)
            }, 0)));
            return Section;
        }

        public object FoundationBarInfo { get; set; }

        Materials.FrameConcreteMaterial IAncharableObject.Material { get; set; }

        /// <summary>
        /// Gives a height of 0 to anchoring code.
        /// </summary>
        float IAncharableObject.GetH()
        {
            return 0;
        }

        /// <summary>
        /// The footing itself is the element that anchoring refers to.
        /// </summary>
        StructureElement IAncharableObject.StructureElement
        {
            get
            {
                return this;

            }
        }

        public override FiniteElements.SectionCuts.SectionCutGroups[] GetSectionCutsGroups()
        {
            return null;
        }
    }
}
