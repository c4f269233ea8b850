/*
 * Subclasses supply the label text through UpdateMarkLabel, which Create stores in Label, so
 * Create should run before the frame is sized or drawn. The frame size is worked out from Label's
 * measured width and the parent drawing's scale. That one frame layout feeds three outputs: the
 * bound, the screen entities and the DXF entities. Screen output keeps drawing millimetres, while
 * DXF output maps each point to the page first.
 */
using System.Collections.Generic;
using CadDrawing.CadEntities.Markers;
using CadDrawing.DxfExport;
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Graphics.Drawing.Entities.LinedEntities;

namespace CadDrawing.CadEntities
{
    /// <summary>
    /// A mark on a drawing: a label in a frame at LabelPosition with a leader line to the marked
    /// point (both drawing millimetres). TextHeight is on the paper. The label text is built from
    /// the mark's info types.
    /// </summary>
    public abstract class MarkBase : CadEntitiesBase
    {
        public Vector2d LabelPosition;
        public Vector2d LeaderPoint;
        public double TextHeight = 3.5;
        public string Label;
        public List<MarkInfoType> MarkTypes = new List<MarkInfoType>();

        public abstract string UpdateMarkLabel();

        public virtual MarkInfoType[] GetAvaibleTypes()
        {
            // Every value of the enum; subclasses can override this to offer fewer.
            return (MarkInfoType[])System.Enum.GetValues(typeof(MarkInfoType));
        }

        public override void Create()
        {
            Label = UpdateMarkLabel();
        }

        /// <summary>
        /// The text height and the half width of the frame, in drawing millimetres.
        /// </summary>
        void FrameSize(out double height, out double halfwidth)
        {
            // Paper height over the drawing's scale, or scale 1 without a drawing; with Scale 0.1
            // a height of 3.5 becomes 35.
            height = TextHeight / (ParentDrawing?.Scale ?? 1);
            // Half the measured text width plus half the height as side padding, so an empty or
            // null label still gets a frame half as wide as it is tall.
            halfwidth = Text.CalculateWidthString(new System.Drawing.Font("Arial", (float)height), Label ?? "", (float)height).Width / 2 + height / 2;
        }

        public override CadEntitiesBound calculatebound()
        {
            FrameSize(out var h, out var w);
            // The leader point is included so the bound covers the whole leader, not just the
            // frame.
            return new CadEntitiesBound(LabelPosition + new Vector2d(-w, -h), LabelPosition + new Vector2d(w, h), LeaderPoint);
        }

        Vector2d[] FramePoints(out Vector2d leaderstart)
        {
            FrameSize(out var h, out var w);
            // The leader leaves from the middle of the bottom edge when the marked point is lower
            // than the label, else from the top edge.
            leaderstart = LabelPosition + new Vector2d(0, LeaderPoint.y < LabelPosition.y ? -h : h);
            return new[] { LabelPosition + new Vector2d(-w, -h), LabelPosition + new Vector2d(w, -h), LabelPosition + new Vector2d(w, h), LabelPosition + new Vector2d(-w, h) };
        }

        public override void CreateEntity()
        {
            var corners = FramePoints(out var start);
            group = new Drawing.Entities.EntityGroup();
            // The first corner is repeated so the outline closes.
            group.AddEntity(new LinedEntityCad(System.Array.ConvertAll(new[] { corners[0], corners[1], corners[2], corners[3], corners[0] }, c => new Vector3d(c.x, c.y, 0))) { EntitType = EntityType.polygonline });
            group.AddEntity(new LinedEntityCad(new Vector3d(start.x, start.y, 0), new Vector3d(LeaderPoint.x, LeaderPoint.y, 0)));
            group.AddEntity(new Drawing.Entities.TextCadem(Label ?? "", new Vector3d(LabelPosition.x, LabelPosition.y, 0), WW.Drawing.VerticalAlignmentStyle.Middle, WW.Drawing.HorizontalAlignmentStyle.Center, WW.Math.Transformation.identity, TextHeight / (ParentDrawing?.Scale ?? 1), new System.Drawing.Font("Arial", (float)TextHeight, System.Drawing.GraphicsUnit.Millimeter)));
        }

        /// <summary>
        /// The frame around the label, the leader from the frame to the marked point and the
        /// label, on the mark layer.
        /// </summary>
        public override void SaveDxf(DxfModel document, double scale)
        {
            var drawing = ParentDrawing;
            // Without a parent drawing the points are scaled as they are; otherwise the drawing
            // maps them onto the page.
            Vector3d page(Vector2d p) => drawing == null ? new Vector3d(p.x * scale, p.y * scale, 0) : drawing.ToPage(p, scale);
            var corners = FramePoints(out var start);
            // Corners go to the page first and then drop their z.
            var frame = new DxfPolyline2D(true, System.Array.ConvertAll(corners, c => { var p = page(c); return new Vector2d(p.x, p.y); }));
            var entities = new DxfEntity[]
            {
                frame,
                new DxfLine(page(start), page(LeaderPoint)),
                new DxfText(Label ?? "", page(LabelPosition), TextHeight * scale)
                {
                    HorizontalAlignment = WW.Drawing.HorizontalAlignmentStyle.Center,
                    VerticalAlignment = WW.Drawing.VerticalAlignmentStyle.Middle
                }
            };
            foreach (var e in entities)
            {
                e.Layer = DxfExportBase.LayerMark;
                document.Entities.Add(e);
            }
        }
    }
}
