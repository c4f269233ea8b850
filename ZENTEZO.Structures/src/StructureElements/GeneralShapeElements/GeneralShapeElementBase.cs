/*
 * Shared base for general-shape surface elements. It draws the element from its solid shape,
 * subtracting hole faces for the outline, and copies and moves it through CopyData. It exposes its
 * solid, thickness and first face to finite-element meshing through FeSurfaceElement. Move stores
 * new move info and raises MemberMoved before UpdateStructureElement runs. MoveInfo lazily builds
 * a default from the shape's main point. The static constructor registers the type for autosave
 * and turns textures on.
 */
using System;

namespace ZENTEZO.Structures.StructureElements.GeneralShapeElements
{
    using CoreApi.Alingment;
    using CoreApi.AutoSaving;
    using ZENTEZO.FiniteElements;
    using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;
    using ZENTEZO.Structures.CopyOperations;
    using ZENTEZO.Structures.Loads;
    using ZENTEZO.Structures.Namings;
    using ZENTEZO.Structures.StructureElements.SurfaceElements;
    using System.Collections.Generic;
    using System.Linq;


    public abstract partial class GeneralShapeElementBase :
        SurfaceElement,
        FeSurfaceElement
    {
        protected override void UpdateStructureElementInner()
        {
        }

        protected override void DisconnectElementInner()
        {
        }


        public override SolidL.Solid CreateConnectivityBoundSolidInner(double ofset)
        {
            // Returns the shape's brep as it is, whatever the offset.
            return this.SolidShape.SolidBrep;
        }

        /// <summary>
        /// With glue hidden, a semi-transparent surface (alpha 0.8) in the concrete surface colour
        /// plus outlines are drawn; with glue visible only an uncoloured surface entity is added.
        /// </summary>
        public override void CreateEntity()
        {

            // Clearing first keeps repeated calls from stacking duplicate entities.
            DrawingEntity.Clear();
            GlueProperties glueProperties = this.GlueProperties;

            if (!glueProperties.IsGlueVisible)
            {
                //Create Surface Entity
                SurfaceEntity surfaceEntity = this.GetSurfaceEntityInner();
                var c = Structures.Colors.StructureColorBase.ConcreteSurfaceColor;

                // 255 * 0.8 truncates to 204 as the alpha, while the concrete colour's RGB is
                // kept.
                surfaceEntity.SetColor(System.Drawing.Color.FromArgb(
                    (int)(255 * .8f), c));

                DrawingEntity.Add(surfaceEntity);

                //create outline entities 
                var outiles = new Graphics.Drawing.Entities.Entity[] { new Graphics.Drawing.Entities.LinedEntities.LinedEntity(this.getfinalsolid()) };
                this.DrawingEntity.AddRange(outiles);
            }
            else
            {


                this.DrawingEntity.Add(GetSurfaceEntityInner());
            }
        }

        private SolidL.SolidBrep getfinalsolid()
        {
            // With no holes the plain brep is returned and no boolean difference is run.
            if (this.holes.Count == 0)
                return this.SolidShape.SolidBrep;



            // Only the first face of each hole's brep is subtracted; a hole whose brep has no
            // faces contributes a default value to the list.
            var faces = this.holes.Select(x => x.SolidShape.SolidBrep.Faces.FirstOrDefault()).ToList();

            return this.SolidShape.DifferenceWith(faces);
        }

        public override StructureElement CreateCopyProperties()
        {
            // CreateCopy casts this result to GeneralShapeElementBase, so an override must keep
            // returning that type.
            GeneralShapeElementBase newshell = this.MakeCopy();
            return newshell;

        }

        public override ICopyObject CreateCopy(CopyData data)
        {
            GeneralShapeElementBase newshell = (GeneralShapeElementBase)this.CreateCopyProperties();
            // The data argument plays no part in this override.
            this.AssignCopyMembers(newshell);

            return newshell;
        }


        /// <summary>
        /// The move info and anchoring flags are updated and listeners notified before the element
        /// rebuilds.
        /// </summary>
        public override void Move(CopyData data)
        {
            this.CurrentMoveInfo = this.MoveInfo.Move(data);
            // The flags are set before MemberMoved fires, so handlers already see them raised; the
            // rebuild comes last.
            IsAutoAncharableChanged = true;
            this.IscurrentMoveInfoChanged = true;
            this.MemberMoved?.Invoke(this, EventArgs.Empty);

            this.UpdateStructureElement();
        }

        public override bool IsSame(StructureElement element, SameMode mode)
        {
            return true;
        }

        #region Tech Drawing

        public override MoveInfo MoveInfo
        {
            get
            {
                // ??= stores the default MoveInfo built from the main point, so later reads get
                // the same instance until Move replaces it.
                return this.CurrentMoveInfo ??= new MoveInfo(this.GetShapeMainPoint());
            }
        }

        internal override SolidL.Solid[] GetTechDrawingSolidInner(DrawingSolidOption drawoption)
        {
            return [this.SolidShape.SolidBase];

        }

        internal override SolidL.SolidBrep[] GetBrepSolidInner(DrawingSolidOption drawoption)
        {
            return [this.SolidShape.SolidBrep];
        }
        #endregion

        #region FeSurfaceElement
        public override ElementType ElementType => ElementType.ShellWall;

        public override void CreateFiniteElement()
        {
            var mod = this.GetModifierStructure();
            if (mod is null)
                return;
        }

        public float Thickness { get; set; } = 25;
        StructureElement FeSurfaceElement.StructureElement => this;
        /// <summary>
        /// TestFace and CenterFace both resolve to the brep's first face, or to default when it has
        /// none.
        /// </summary>
        SolidL.SolidFaceBrep FeSurfaceElement.TestFace => this.SolidShape.SolidBrep.Faces.FirstOrDefault();
        SolidL.SolidFaceBrep FeSurfaceElement.CenterFace => this.SolidShape.SolidBrep.Faces.FirstOrDefault();
        /// <summary>
        /// Follows Thickness, which starts at 25.
        /// </summary>
        public override float FeThickness => this.Thickness;
        MaterialFE FeSurfaceElement.Material => null;
        NodeSt[] FeSurfaceElement.MeshNewNodes { get; set; }
        /// <summary>
        /// Returns whatever was last stored in MeshNewNodes through the interface, and null until
        /// that is set.
        /// </summary>
        public override NodeSt[] Nodes => ((FeSurfaceElement)this).MeshNewNodes;
        #endregion
        public override SurfaceAlignment GetSurfaceAligment()
        {
            return (SurfaceAlignment)this.GetZAlign();
        }


        /// <summary>
        /// Besides registering for autosave, enables textures for the surface element family.

        /// </summary>
        static GeneralShapeElementBase()
        {
            EntityCreater.IntilizeEntities();
            AutoSavableRegistr<GeneralShapeElementBase>.Instance.RegisterToAutoSave();
            usetexture = true;
        }
    }
}
