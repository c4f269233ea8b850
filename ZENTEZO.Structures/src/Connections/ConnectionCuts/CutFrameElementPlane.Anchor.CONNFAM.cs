using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements.Foundation;

namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    // Cut of a concrete element at a plate, for the steel-to-concrete connections.
    public partial class CutFrameElementPlane
    {
        /// <summary>
        /// Cuts the concrete element at the plate, the given distance off it.
        /// </summary>
        public CutFrameElementPlane(IAncharableObject element, PartPlate plate, double ofset) : this()
        {
            ParentElement = element?.StructureElement;
            CutPlate = plate;
            CutOfset = ofset;
        }

        /// <summary>
        /// Cuts the column at the plate (at the plate's face when ofsetbyplate).
        /// </summary>
        public CutFrameElementPlane(StructureElements.Frames.Frame column, PartPlate plate, bool ofsetbyplate) : this()
        {
            ParentElement = column;
            CutPlate = plate;
            OfsetByPlate = ofsetbyplate;
        }

        public bool OfsetByPlate { get; set; }

        /// <summary>
        /// Of a member cut at a placed plate: the half space beyond the plate's face toward the
        /// member (its mid plane unless OfsetByPlate), on the plate's side; none before the plate
        /// has its outline.
        /// </summary>
        public override SolidL.Solid[] ToTechSolids()
        {
            if (!(ParentElement is StructureElements.Frames.Frame member) || CutPlate?.PlatePoints == null || CutPlate.PlatePoints.Length == 0)
                return base.ToTechSolids();
            var away = CutPlate.Normal.Dot((member.DrawStart + member.DrawEnd) * 0.5 - CutPlate.Position) > 0 ? -CutPlate.Normal : CutPlate.Normal;
            var face = CutPlate.Position - away * (OfsetByPlate ? CutPlate.Thickness / 2 : 0);
            return new[] { SolidL.Solid.CreatePlaneCutSolid(new ZENTEZO.Graphics.PlaneD(face, away)) };
        }

        /// <summary>
        /// Extents of the cut column's section about its axis.
        /// </summary>
        public Foundations.RectOfsetInfo GetRectProperties()
        {
            var bound = (ParentElement as StructureElements.Frames.Frame)?.Section?.GetBound();
            float w = (bound?.Width ?? 0) / 2, h = (bound?.Height ?? 0) / 2;
            return new Foundations.RectOfsetInfo { Top = h, Bottom = -h, Right = w, Left = -w };
        }

        public PartPlate CutPlate { get; set; }

        public double CutOfset { get; set; }

        /// <summary>
        /// The cut's plane in the axes of the column base: through the column axis, square to the
        /// column, reaching CutOfset above it.
        /// </summary>
        public ColumnCutPlane CutPlane => new ColumnCutPlane(new ZENTEZO.Graphics.Vector3d(0, 0, 0), new ZENTEZO.Graphics.Vector3d(0, 0, 1), (float)CutOfset);

        /// <summary>
        /// How far points are pulled toward the column's end node before they are taken onto the
        /// cut plane: 1 onto the node, 0 (the default) leaves them.
        /// </summary>
        public float ExtensionLevel { get; set; }
    }
}

namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    /// <summary>
    /// The plane of a column's end cut in the axes of the column base, and how far the cut reaches
    /// above it.
    /// </summary>
    public class ColumnCutPlane
    {
        public ColumnCutPlane(ZENTEZO.Graphics.Vector3d origin, ZENTEZO.Graphics.Vector3d normal, float cutabove)
        {
            Origin = origin;
            Normal = normal;
            CutAboveValue = cutabove;
        }

        public ZENTEZO.Graphics.Vector3d Origin { get; }

        public ZENTEZO.Graphics.Vector3d Normal { get; }

        public float CutAboveValue { get; }
    }
}
