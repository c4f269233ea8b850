using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.SurfaceElements;

namespace ZENTEZO.Structures.StructureElements.GeneralShapeElements
{
    public abstract partial class GeneralShapeElementBase
    {
        /// <summary>
        /// The shape's body.
        /// </summary>
        public GeneralShapeSolid SolidShape { get; set; } = new GeneralShapeSolid();

        /// <summary>
        /// Shapes cut out of this one.
        /// </summary>
        protected List<GeneralShapeElementBase> holes = new List<GeneralShapeElementBase>();

        public GlueProperties GlueProperties { get; set; } = new GlueProperties();

        /// <summary>
        /// Raised when the shape has been moved.
        /// </summary>
        public event EventHandler MemberMoved;

        /// <summary>
        /// The structure that modifies this shape's analysis (none by default).
        /// </summary>
        public Structure ModifierStructure { get; set; }

        /// <summary>
        /// How the shape sits on its reference plane.
        /// </summary>
        public SurfaceAlignment ZAlign { get; set; } = SurfaceAlignment.Center;

        MaterialBase FeSurfaceElement.MaterialYapı => GetMaterial();

        protected int GetZAlign()
        {
            return (int)ZAlign;
        }

        protected Structure GetModifierStructure()
        {
            return ModifierStructure;
        }

        /// <summary>
        /// The shape's surface (its final body) as a surface entity.
        /// </summary>
        protected SurfaceEntity GetSurfaceEntityInner()
        {
            return SurfaceEntity.CreateBrepSolidEntity(getfinalsolid());
        }

        /// <summary>
        /// The centre of the shape's body.
        /// </summary>
        protected Vector3d GetShapeMainPoint()
        {
            var points = SolidShape.SolidBrep.Faces.Length == 0 ? new Vector3d[0] : new Solid(SolidShape.SolidBrep).Faces.SelectMany(f => f.Bound.Points).ToArray();
            return points.Length == 0 ? new Vector3d() : Vector3d.Mid(Vector3d.Minimal(points), Vector3d.Maximal(points));
        }

        /// <summary>
        /// A new shape of this shape's type.
        /// </summary>
        protected GeneralShapeElementBase MakeCopy()
        {
            return (GeneralShapeElementBase)Activator.CreateInstance(GetType());
        }

        /// <summary>
        /// Gives the copy this shape's body, holes and thickness.
        /// </summary>
        protected void AssignCopyMembers(GeneralShapeElementBase newshell)
        {
            newshell.SolidShape = SolidShape;
            newshell.holes = holes.ToList();
            newshell.Thickness = Thickness;
            newshell.ZAlign = ZAlign;
        }
    }

    /// <summary>
    /// The body of a general shape.
    /// </summary>
    public class GeneralShapeSolid
    {
        public SolidBrep SolidBrep { get; set; } = SolidBrep.Empty;

        /// <summary>
        /// The body as a polygon solid.
        /// </summary>
        public Solid SolidBase => new Solid(SolidBrep);

        /// <summary>
        /// The body less the given faces' regions.
        /// </summary>
        public SolidBrep DifferenceWith(List<SolidFaceBrep> faces)
        {
            Solid result = SolidBrep;
            foreach (var face in faces.Where(f => f != null))
            {
                result = result.SplitSolid(new SolidBrep(face));
            }
            return new SolidBrep(result.Faces.Select(f => new SolidFaceBrep(new CurveBrep(f.Bound.Points.Concat(f.Bound.Points.Take(1)).ToArray()))).ToArray());
        }
    }

    /// <summary>
    /// How a shape's glue is shown.
    /// </summary>
    public class GlueProperties
    {
        public bool IsGlueVisible { get; set; }
    }
}
