/*
 * Models a tie beam as a concrete frame between two points, with B and H feeding b and h of its
 * rectangular section. The point constructor builds the frame and gives it a default concrete
 * material, the design type is fixed to tie beam, and rebar info is held as TieBeamConcreteInfo.
 * For analysis the beam is meshed as frames with torsion, and SetNodeConstraints maps a flag mask
 * onto the fixities of nodes 0 and 4.
 */
using Drawing;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Curves;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.CopyOperations;
using SectionDesigner;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.ConcreteRebar;
using ZENTEZO.Structures.ConcreteRebar.ConcreteInfos;

namespace ZENTEZO.Structures.StructureElements.Foundation
{
    public partial class TieBeam : ConcreteBeamBase, IRebarParent
    {

        float b;
        float h;


        public float B { get => b; set => b = value; }
        public float H { get => h; set => h = value; }
        public TieBeam()
        {

        }
        public TieBeam(Vector3d p1, Vector3d p2)
        {
            // The empty constructor does not make this call, so the frame and default material set
            // here come only from this path or a later call to CreatebagKiris.
            CreatebagKiris(p1, p2);
        }

        internal TieBeamConcreteInfo beamconcreteinfo;
        public override void CreateEntity()
        {
            MetaZentezoLineSectionCompositeEntity line = new MetaZentezoLineSectionCompositeEntity();
            this.AddEntity(line);

        }


        public void CreatebagKiris(Vector3d p1, Vector3d p2)
        {
            // As a strip footing: of C25/30 concrete, on the line between its points.
            CreateFrame(p1, p2);
            MaterialType = 6;
            Material = new FrameConcreteMaterial(31000, 0.2f, (float)FrameMaterial.ConcreteVolumeWeight, 1e-5f, "C25/30");
        }

        public ConcreteInfoBase ConcreRebarInfo
        {
            get => beamconcreteinfo;
            set
            {
                // The as cast turns any info that is not a TieBeamConcreteInfo into null, and
                // UpdateConcreteRebar then runs with that null value.
                beamconcreteinfo = value as TieBeamConcreteInfo;
                UpdateConcreteRebar();
            }
        }


        protected override void UpdateDesignType()
        {
            designtype = ConcreteBeamDesignType.Tiebeam;
        }

        protected override void UpdateStructureElementInner()
        {
            // Only the local axes are refreshed when the element updates.
            UpdateLocalAxises();
        }


        internal GeometricSection CreateRectangularSection()
        {
            RectangularSolidSection rectangularSolidSection = new RectangularSolidSection();
            rectangularSolidSection.b = this.B;
            rectangularSolidSection.h = this.H;
            rectangularSolidSection.tensional = false;
            MaterialFE material = this.Material?.Fematerial;
            // A null material passes null to CreateSection, while an FE material that is not a
            // MaterialSolid makes the cast throw.
            return rectangularSolidSection.CreateSection((MaterialSolid)material);
        }




        public double Z
        {
            get
            {
                return 0.0;
            }
            set
            {
            }
        }

        public override void CreateFiniteElement()
        {
            CreateFramesWithTorsion();
        }

        /// <summary>
        /// Index 0 of nodes takes the first-node flags and index 4 the second-node flags, so nodes
        /// needs at least five entries; slots 0 to 2 hold the X, Y, Z translations and slots 3 to 5
        /// the rotations, and nodes 1 to 3 are left unchanged. For FirstNodeMoveZ |
        /// SecondNodeMoveZ, only nodes[0].Constraints[2] and nodes[4].Constraints[2] become true
        /// and the other ten become false.
        /// </summary>
        public override void SetNodeConstraints(NodeConstraintsMode constraints)
        {

            nodes[0].Constraints[0] = (constraints & NodeConstraintsMode.FirstNodeMoveX) != NodeConstraintsMode.None;
            nodes[0].Constraints[1] = (constraints & NodeConstraintsMode.FirstNodeMoveY) != NodeConstraintsMode.None;
            nodes[0].Constraints[2] = (constraints & NodeConstraintsMode.FirstNodeMoveZ) != NodeConstraintsMode.None;

            nodes[4].Constraints[0] = (constraints & NodeConstraintsMode.SecondNodeMoveX) != NodeConstraintsMode.None;
            nodes[4].Constraints[1] = (constraints & NodeConstraintsMode.SecondNodeMoveY) != NodeConstraintsMode.None;
            nodes[4].Constraints[2] = (constraints & NodeConstraintsMode.SecondNodeMoveZ) != NodeConstraintsMode.None;

            nodes[0].Constraints[3] = (constraints & NodeConstraintsMode.FirstNodeRotateX) != NodeConstraintsMode.None;
            nodes[0].Constraints[4] = (constraints & NodeConstraintsMode.FirstNodeRotateY) != NodeConstraintsMode.None;
            nodes[0].Constraints[5] = (constraints & NodeConstraintsMode.FirstNodeRotateZ) != NodeConstraintsMode.None;

            nodes[4].Constraints[3] = (constraints & NodeConstraintsMode.SecondNodeRotateX) != NodeConstraintsMode.None;
            nodes[4].Constraints[4] = (constraints & NodeConstraintsMode.SecondNodeRotateY) != NodeConstraintsMode.None;
            nodes[4].Constraints[5] = (constraints & NodeConstraintsMode.SecondNodeRotateZ) != NodeConstraintsMode.None;
        }
    }
}
