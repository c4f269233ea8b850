using CoreApi.Alingment;
using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using System;
using Wire = ZENTEZO.Structures.StructureElements.SurfaceElements.Wire;

namespace ZENTEZO.Structures.StructureElements.ShearWalls
{
    /// <summary>
    /// Abstract shear wall built from a bound wire with optional hole wires; it is also exposed as
    /// an anchorable object whose material is the frame concrete material and whose height is the
    /// wall thickness.
    /// </summary>
    public abstract partial class ShearWall :
        ShapeElementBase, IAncharableObject
    {

        /// <summary>
        /// Gets or sets the material of the shear wall.
        /// </summary>
        public FrameConcreteMaterial Material { get; set; }

        /// <summary>
        /// Gets or sets the thickness of the shear wall.
        /// </summary>
        public float Thickness { get; set; }

        /// <summary>
        /// Static constructors run before first use of the type, so entity creators are initialized
        /// and the type is registered for automatic saving before any instance exists.
        /// </summary>
        static ShearWall()
        {
            EntityCreater.IntilizeEntities();
            AutoSavableRegistr<ShearWall>.Instance.RegisterToAutoSave();
        }


        /// <summary>
        /// Represents a shear wall structure element.
        /// </summary>
        public ShearWall() : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ShearWall"/> class with the specified bound and holes.
        /// </summary>
        /// <param name="bound">The bound wire of the shear wall.</param>
        /// <param name="holes">The hole wires of the shear wall.</param>
        public ShearWall(Wire bound, params Wire[] holes) : base(bound, holes)
        {
        }



        /// <summary>
        /// Indicates whether the base restraint of the shear wall is automatically set.
        /// </summary>
        /// <value>
        /// True if the base restraint is automatically set; otherwise, false.
        /// </value>
        public bool IsAutoSetBaseRestraint { get; set; } = true;

        /// <summary>
        /// Gets or sets the start restraint of the shear wall.
        /// </summary>
        /// <remarks>
        /// The start restraint determines the degree of freedom restrictions at the start point of the shear wall.
        /// </remarks>
        /// <value>
        /// The <see cref="FiniteElements.NodeRestraint"/> object representing the start restraint of the shear wall.
        /// </value>
        public NodeRestraint StartRestraint { get; set; }

        /// <summary>
        /// Gets or sets the end restraint of the shear wall.
        /// </summary>
        /// <remarks>
        /// The end restraint determines the degree of freedom restrictions at the end point of the shear wall.
        /// </remarks>
        /// <value>
        /// The <see cref="FiniteElements.NodeRestraint"/> object representing the end restraint of the shear wall.
        /// </value>
        public NodeRestraint EndRestraint { get; set; }

        /// <summary>
        /// Intentionally empty for shear walls: node constraint modes passed here have no effect on
        /// this element.
        /// </summary>
        public override void SetNodeConstraints(NodeConstraintsMode constraints)
        {
        }

        public FrameHorizontalDock HorizontalDock { get; set; }
        public float HorizontalOfset { get; set; }

        /// <summary>
        /// Builds the wall outline from the bound and holes; a self-intersecting bound is rejected
        /// with an exception before any shape is created, so the existing shape stays unchanged on
        /// failure.
        /// </summary>
        public void CreateWall(Wire bound, params Wire[] holes)
        {
            if (bound.DoesIntersectWithSelf())
                throw new Exception("برای دیوار برشی غیر ممکن است سطح تداخل همگگز داشته باشد");
            this.CreateWireShape(bound, holes);
        }


        /// <summary>
        /// Alignment curves for finite element use are the same base and top curves used for
        /// design.
        /// </summary>
        public void GetFeAlingCurve(out SolidL.Curves.Curves3dBase BaseCurve, out SolidL.Curves.Curves3dBase topcurve)
        {
            this.GetCurve(out BaseCurve, out topcurve);
        }


        /// <summary>
        /// Entities are cleared first so repeated calls rebuild the display instead of accumulating
        /// duplicates.

        /// </summary>
        public override void CreateEntity()
        {
            DrawingEntity.Clear();
            DrawingEntity.Add(this.CreateWallEntity());
        }

        #region Tech Drawing
        /// <summary>
        /// Shear walls contribute no solids to technical drawings; callers receive null, not an
        /// empty array.
        /// </summary>
        internal override SolidL.Solid[] GetTechDrawingSolidInner(DrawingSolidOption drawoption)
        {
            return null;
        }
        #endregion

        /// <summary>
        /// The wall face drawn in the concrete surface colour.
        /// </summary>
        private new SurfaceEntity CreateWallEntity()
        {
            var surface = this.GetBrepface();
            var entity = new SurfaceEntity(surface);
            entity.SetColor(Structures.Colors.StructureColorBase.ConcreteSurfaceColor);
            return entity;

        }


        public override Solid CreateConnectivityBoundSolidInner(double ofset)
        {
            return this.CreateWireShape(ofset);
        }


        /// <summary>
        /// The copy is created first and then receives the copied members, so the returned wall
        /// carries this wall's state.
        /// </summary>
        public override ICopyObject CreateCopy(CopyData data)
        {
            ShearWall bridge = this.MakeCopy();
            this.AssignCopyMembers(bridge);
            return bridge;
        }


        /// <summary>
        /// No rebar information is computed for shear walls; callers get null.
        /// </summary>
        public override SurfaceRebarInfo CalculateRebarInfo()
        {
            return null;
        }



        public override ElementType ElementType => ElementType.ShellWall;

        FrameConcreteMaterial IAncharableObject.Material { get => this.Material; set => this.Material = value; }

        StructureElement IAncharableObject.StructureElement => this;

        float IAncharableObject.GetH() => this.Thickness;

        /// <summary>
        /// Every element is treated as able to cut this wall during finite element preparation.
        /// </summary>
        public override bool IsFeaCutable(StructureElement testelement)
        {
            return true;
        }



    }
}
