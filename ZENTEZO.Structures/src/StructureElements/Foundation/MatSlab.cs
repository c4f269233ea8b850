/*
 * Models a mat slab foundation as an outline wire with opening wires, a thickness and a concrete
 * material. CreateMatSlab stores the outline and openings, and CreateCopy builds a new slab from
 * wires moved by the copy data. The drawing and B-rep solids are both built from those wires and
 * Thickness. SetNodeConstraints turns first-node constraint flags into the stored constraints and
 * into a restraint on each finite element node. The finite element interface reports a linear
 * shell whose thickness is Thickness and whose material is the concrete material's FE material.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Numerics;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.ConcreteRebar;
using ZENTEZO.Structures.ConcreteRebar.ConcreteInfos;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using System.Linq;
using Wire = ZENTEZO.Structures.StructureElements.SurfaceElements.Wire;

namespace ZENTEZO.Structures.StructureElements.Foundation
{
    /// <summary>
    /// Mat slab
    /// </summary>
    public partial class MatSlab : SurfaceElement, IFoundation, IAncharableObject, FeSurfaceElement, IRebarParent
    {
        #region Overrides

        internal override bool IsBoltAnchorHoleCutable() => true;
        internal override void CreateSampleElement()
        {
        }
        public override SurfaceAlignment GetSurfaceAligment() => default(SurfaceAlignment);
        public override SurfaceRebarInfo CalculateRebarInfo() => null;
        public ConcreteInfoBase ConcreRebarInfo { get; set; }
        public override Model GetModel() => null;
        public override bool IsAvaibleForSteelAssembly() => true;
        public override string GetObjectStringInfo(bool issimple) => null;
        #endregion
        public Column[] Columns { get; }

        #region Ctor
        /// <summary>
        /// With no hole arguments, Holes becomes an empty array, not null.
        /// </summary>
        public void CreateMatSlab(Wire bound, params Wire[] holes)
        {
            Bound = bound;
            Holes = holes;
        }

        /// <summary>
        /// The slab on its outline and openings moved by the copy, as thick, of its material.
        /// </summary>
        public override CopyOperations.ICopyObject CreateCopy(CopyOperations.CopyData data)
        {
            // Only the outline and openings go through data.MoveWire; thickness and material are
            // assigned as they stand.
            var slab = new MatSlab { Thickness = Thickness, Material = Material };
            // Holes.Select needs a non-null Holes, so the slab must have had CreateMatSlab called
            // with a holes array before it is copied.
            slab.CreateMatSlab(data.MoveWire(Bound), Holes.Select(data.MoveWire).ToArray());
            return slab;
        }
        public override void CreateIsolatedFoundationFeModel()
        {
        }


        public override void CreateFiniteElement()
        {
        }
        private void createfinitelementinner(bool isisolatedmodel)
        {
        }

        #endregion
        public override Vector3d CalculateNormal()
        {
            return default(Vector3d);
        }
        public override SurfaceShape CreateLoadShape()
        {
            return null;
        }
        public override void SetNodeConstraints(NodeConstraintsMode constraints)
        {
            // A disabled slab keeps its stored constraints and its node restraints as they were.
            if (this.Enabled == false)
            {
                return;
            }

            // With no stored constraints nothing is written, not even to the nodes.
            if (this.NodeConstraints != null)
            {
                // The flags are written to the object CopyConcrete returns, and that object is
                // then stored as NodeConstraints.
                var copy = this.NodeConstraints.CopyConcrete();
                // The first node's flags of constraints give the three translations and the three
                // rotations.
                copy.Translations[0] = constraints.HasFlag(NodeConstraintsMode.FirstNodeMoveX);
                copy.Translations[1] = constraints.HasFlag(NodeConstraintsMode.FirstNodeMoveY);
                copy.Translations[2] = constraints.HasFlag(NodeConstraintsMode.FirstNodeMoveZ);
                copy.Rotations[0] = constraints.HasFlag(NodeConstraintsMode.FirstNodeRotateX);
                copy.Rotations[1] = constraints.HasFlag(NodeConstraintsMode.FirstNodeRotateY);
                copy.Rotations[2] = constraints.HasFlag(NodeConstraintsMode.FirstNodeRotateZ);
                // Example: FirstNodeMoveX | FirstNodeRotateZ gives Translations {true, false,
                // false} and Rotations {false, false, true}; other flags are not read here.
                this.NodeConstraints = copy;
                // Without finite element nodes only the stored constraints change.
                var fenodes = ((IPhysicalElement)this).Nodes;
                if (fenodes != null)
                {
                    // A node shared with another element is overwritten too.
                    foreach (var nd in fenodes)
                    {
                        // The order is three translations, then three rotations. Each node
                        // gets its own restraint, so later edits to one node leave the others
                        // alone.
                        nd.Restraint = new NodeRestraint(new bool[] { copy.Translations[0], copy.Translations[1],
                        copy.Translations[2], copy.Rotations[0],
                        copy.Rotations[1], copy.Rotations[2] });
                    }
                }
            }
        }
        public float Thickness { get; set; }
        public override NodeSt[] Nodes { get; }
        protected override void UpdateStructureElementInner()
        {
        }


        public override void CreateEntity()
        {
        }
        Entity createentitiy()
        {
            return null;
        }
        /// <summary>
        /// Returns null when no outline is set. Otherwise it returns one solid from the outline and
        /// opening points taken at an offset of (0, 0, -Thickness), extruded along +Z by Thickness;
        /// with Thickness 0.5 the base sits 0.5 below the outline. Null Holes passes null for the
        /// openings.
        /// </summary>
        internal override Solid[] GetTechDrawingSolidInner(DrawingSolidOption drawoption)
        {
            // Its outline is its top; it stands Thickness under it, its openings through it.
            return Bound == null ? null : new[] { Solid.CreateExtrudeSolidEndPlanes(Bound.GetPoints(new Vector3d(0, 0, -Thickness)), Holes?.Select(h => h.GetPoints(new Vector3d(0, 0, -Thickness))).ToArray(), Vector3d.ZAxis, Thickness, null, null) };
        }
        internal override SolidBrep[] GetBrepSolidInner(DrawingSolidOption drawoption)
        {
            // Each drawing solid is converted to a B-rep, and a null solid array gives null.
            return GetTechDrawingSolidInner(drawoption)?.Select(ShapeElementBase.ToBrep).ToArray();
        }
        /// <summary>
        /// Returns the node passed in as it is.
        /// </summary>
        public NodeSt AddMidNode(NodeSt node, double samenodetolerance = 0)
        {
            return node;
        }
        public MatSlab[] CuttetSlaps { get; set; }
        public override ElementConnectivityInfoNew[] CreateConnectivityInfoNew(double ofset, ConnectivtyInfoType infotype)
        {
            return null;
        }
        public override Solid CreateConnectivityBoundSolidInner(double ofset)
        {
            return null;
        }
        #region IAncharableObject
        /// <summary>
        /// Reports a height of 0 through IAncharableObject, not the slab's Thickness.
        /// </summary>
        float IAncharableObject.GetH()
        {
            return 0;
        }
        #endregion
        /// <summary>
        /// The shell thickness reads Thickness on each access, so a change to Thickness shows here
        /// at once.
        /// </summary>
        public override float FeThickness => Thickness;
        public override ElementType ElementType => ElementType.ShellElementLinear;
        Structures.StructureElements.StructureElement FeSurfaceElement.StructureElement => this as StructureElement;
        SolidFaceBrep FeSurfaceElement.TestFace => null;
        SolidFaceBrep FeSurfaceElement.CenterFace => null;
        /// <summary>
        /// A null Material gives a null FE material rather than an exception.
        /// </summary>
        MaterialFE FeSurfaceElement.Material => Material?.Fematerial;
        NodeSt[] FeSurfaceElement.MeshNewNodes { get; set; }
        public FrameConcreteMaterial Material { get; set; }
        public object FoundationBarInfo { get; set; }

        #region IAncharableObject
       /// <summary>
       /// This explicit auto-property has its own storage, so a value set through IAncharableObject
       /// is not seen through the public Material property, and the reverse is also true.
       /// </summary>
       FrameConcreteMaterial IAncharableObject.Material { get; set; }

       StructureElement IAncharableObject.StructureElement => this;
        #endregion
    }

}
