using System;
using System.Linq;
using System.Numerics;
using System.Windows;
using Drawing;
using Drawing.Entities;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Coordinates;
using ZENTEZO.Structures.Data;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.ConcreteRebar;
using ZENTEZO.Structures.ConcreteRebar.ConcreteInfos;
using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Structures.StructureElements.Foundation
{
    /// <summary>
    /// Foundation mat slab as a surface element. It also serves as an anchor host, a finite-element
    /// surface and a rebar parent.
    /// </summary>
    public class MatSlab : SurfaceElement, IFoundation, IAncharableObject, FeSurfaceElement, IRebarParent
    {
        internal override bool IsBoltAnchorHoleCutable()
        {
            return true;
        }

        internal override void CreateSampleElement()
        {
        }

        public override SurfaceAlignment GetSurfaceAligment()
        {
            return default(SurfaceAlignment);
        }

        public override SurfaceRebarInfo CalculateRebarInfo()
        {
            return null;
        }


        internal MatSlapConcreteInfo concreteinfo;
        public ConcreteInfoBase ConcreRebarInfo
        {
            get
            {
                return null;
            }

            set
            {
            }
        }


        public override Model GetModel()
        {
            return null;
        }


        private float thickness;
        internal float? connectivitythicknes;
        public override bool IsAvaibleForSteelAssembly()
        {
            return true;
        }
        public override string GetObjectStringInfo(bool issimple)
        {
            return null;
        }
        public Column[] Columns
        {
            get
            {
                return null;
            }
        }
        public void CreateMatSlab(Wire bound, params Wire[] holes)
        {
        }

        public override void CreateIsolatedFoundationFeModel()
        {
        }
        public override void CreateFiniteElement()
        {
        }

        private void ApplyOption(bool value)
        {

        }

        public override Vector3d CalculateNormal()
        {
            Vector3d zrd = new Vector3d();

            return zrd;
        }

        public override FiniteElements.Shapes.SurfaceShape CreateLoadShape()
        {
            SurfaceShape geometry;

            // Centroid sits at mid-depth below the bound plane, so an FeThickness of 0.6 gives
            // -0.3. Nodes are copied into a new array, so the shape never shares the base array.
            geometry = new SurfaceShape(this.GetFeBound(), this.GetFeHoles())
            {
                Nodes = (from nd in base.Nodes select nd).ToArray(),
                Sidelength = this.LoadSideths,
                Centroid = Bound.GetCenterPointof3(-this.FeThickness / 2f),
                Arc = this.LoadScrHelper.Arc,
                CurrentRotation = TransformHelper.Convert(this.Bound.BackwardTransform),
            };
            return geometry;

        }
        public override void SetNodeConstraints(NodeConstraintsMode constraints)
        {
        }

        public float Thickness
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }


        public override NodeSt[] Nodes
        {
            get
            {
                return null;
            }
        }

        protected override void UpdateStructureElementInner()
        {
        }

        public override void CreateEntity()
        {
        }

        private Drawing.Entities.Entity CreateDrawingEntity()
        {
            Drawing.Entities.Entity list = new Drawing.Entities.Entity();
            // When AreaBetween80p is below AreaBetween20p, the vertex order is reversed and
            // written back into bound itself, so later users of bound see the new order too.
            if (bound.AreaBetween80p() < bound.AreaBetween20p())
            {
                bound.Verticess = bound.Vertices.Reverse().ToArray();

            }
            // Only a convex bound gets a filled mesh. Its normal is fixed to +Z whatever the
            // vertex order.
            if (bound.IsConvex())
            {
                Drawing.Mesh sec = bound.Mesh();
                sec.Normal = Vector3d.VectorZ;

                list.AddChild(sec);
            }

            // item6 holds the gray outline and the label looked up by key. It reaches the result
            // only through item5 below.
            Drawing.Entities.Entity item5 = new Drawing.Entities.Entity();
            Drawing.Entities.Entity item6 = new Drawing.Entities.Entity();
            item6.AddChild(bound.CreatePolygon2().OperateVertexColor(Color.Gray));
            item6.AddChild(StructHelper.SetContext(this, new SpotText(new string[1] { Functions.GetString("TemelDosemesi", false) }, new Vector3f(0f, 0f, 0f))));


            StructHelper.SetContext(this, list);

            MatSlab[] cuttetSlaps = CuttetSlaps;
            // Cut state is matched by ObjectId, not by reference. A null CuttetSlaps counts as not
            // cut.
            bool iscutted = cuttetSlaps != null && ZentezoProgram.SelectedStructureElement.Any(t => cuttetSlaps.Any(cst => cst.ObjectId == t.ObjectId));
            // When any slab it was cut into is selected, item5 is returned empty.
            if (iscutted == false)
            {
                list.AddChild(GetCarbonEntity(true));
                item5.AddChild(item6);
            }

            return item5;
        }
        internal override Solid[] GetTechDrawingSolidInner(DrawingSolidOption drawoption)
        {
            // The drawing solid uses Thickness, while the connectivity solid uses FeThickness. The
            // revolve argument is CirclePartRevolve over 45, negated, so 90 gives -2.
            return new Solid[] { this.Bound.RevolveSolidAtZ(this.Thickness, -CirclePartRevolve / 45) };
        }

        internal override SolidBrep[] GetBrepSolidInner(DrawingSolidOption drawoption)
        {
            return null;
        }

        public NodeSt AddMidNode(NodeSt node, double samenodetolerance = 0)
        {
            return null;
        }

        public MatSlab[] CuttetSlaps
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public override ElementConnectivityInfo[] CreateConnectivityInfoNew(double ofset, ConnectivtyInfoType infotype)
        {
            return null;
        }


        public override Solid CreateConnectivityBoundSolidInner(double ofset)
        {
            // Built from FeThickness rather than Thickness, so it follows the finite-element
            // depth.
            Solid concretehole = this.Bound.RevolveSolidAtZ(this.FeThickness, -CirclePartRevolve / 45);

            return concretehole;
        }

        public override ElementType ElementType => default(ElementType);
        StructureElement FeSurfaceElement.StructureElement => null;

        SolidFaceBrep FeSurfaceElement.TestFace => null;

        /// <summary>
        /// The centre face comes from Bound.MatSlabFace, while TestFace yields none.
        /// </summary>
        SolidFaceBrep FeSurfaceElement.CenterFace => Bound.MatSlabFace();


        public override float FeThickness => 0;

        MaterialFE FeSurfaceElement.Material => null;

        MaterialBase FeSurfaceElement.MaterialYapı => null;

        NodeSt[] FeSurfaceElement.MeshNewNodes { get => null; set { } }

        FrameConcreteMaterial material;

        /// <summary>
        /// Not serialized with the slab.
        /// </summary>
        [NonSerialized]
        object foundabarinfo;

        public FrameConcreteMaterial Material { get => null; set { } }
        public object FoundationBarInfo { get => null; set { } }

        FrameConcreteMaterial IAncharableObject.Material { get => null; set { } }

        float IAncharableObject.GetH() => 0;

        StructureElement IAncharableObject.StructureElement => null;

        MatSlab[] abr;
    }
}
