/*
 * Draws the mark for a detail view on its parent drawing: an axis-aligned frame around the
 * detail's region, with the connector's label above the frame's upper left corner. The region's
 * corners come from the detail drawing and are mapped into the parent drawing's coordinates before
 * the frame is built.
 */
using CadDrawing.CadEntities;
using CadDrawing.DrawingPages;
using CadDrawing.Drawings;
using Drawing.Entities;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using WW.Cad.Model.Entities;
using System.Linq;

namespace CadDrawing.DrawingConnectors
{
    public class DetailConnectors : DrawingConnectorBase
    {
        public DetailConnectors(DrawingBase parentdrawing, DrawingBase targetdrawing) : base(parentdrawing, targetdrawing)
        {
        }
        public DetailScaleViewDrawing DetailDrawing { get=> TargetDrawing as DetailScaleViewDrawing; }
        public float TextHeight = 30;
        /// <summary>
        /// The detail's region on the parent drawing, framed, with the detail's label at its
        /// upper left corner.
        /// </summary>
        public override void CreateEntity()
        {
            // Cleared first because CreateEntity runs again whenever the connector is renamed or
            // exported; without this, the lines and texts would pile up.
            lines.Clear();
            texts.Clear();
            var detail = DetailDrawing;
            if (detail == null)
                return;
            var b = detail.DetailBound;
            // The corners are transformed before the min and max are taken, so a rotated region
            // still gets a box that encloses all four corners.
            var corners = new[] { b.p1, b.p2, b.p3, b.p4 }.Select(p => ParentDrawing.TransformPoint(p)).ToArray();
            double left = corners.Min(p => p.x), right = corners.Max(p => p.x), bottom = corners.Min(p => p.y), top = corners.Max(p => p.y);
            var frame = new[] { new Vector2d(left, bottom), new Vector2d(right, bottom), new Vector2d(right, top), new Vector2d(left, top) };
            for (int i = 0; i < 4; i++)
                lines.Add((frame[i], frame[(i + 1) % 4]));
            // The baseline sits half a text height above the top edge: with top = 500 and
            // TextHeight = 30, it is at y = 515. "A" is used until a label is given.
            texts.Add((Label ?? "A", new Vector2d(left, top + TextHeight / 2), TextHeight));
            CreateGroup();
        }
    }

}
