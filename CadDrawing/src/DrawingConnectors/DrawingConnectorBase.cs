/*
 * Base for the marks that link a parent drawing to a view made from it, such as a section or a
 * detail. The constructor records the connector in the tag list of both drawings. A subclass fills
 * lines and texts in CreateEntity, then calls CreateGroup to turn them into the displayed
 * EntityGroup. SaveDxf redraws the mark and writes the same lines and texts to the DXF model in
 * page coordinates. The bound is taken from the line ends and the text anchors.
 */
using System.Linq;
using System.Collections.Generic;
using CadDrawing.CadEntities;
using CadDrawing.Drawings;
using Drawing.Entities;
using ZENTEZO.Graphics.Drawing.Entities;

namespace CadDrawing.DrawingConnectors
{
    public abstract class DrawingConnectorBase : IDrawableObject, ISelectable, ICadObjectcs
    {
        DrawingBase parentdrawing; DrawingBase targetdrawing;
        public DrawingConnectorBase(DrawingBase parentdrawing, DrawingBase targetdrawing)
        {
            ParentDrawing = parentdrawing; TargetDrawing = targetdrawing;
            // The tag must be either null or a List<DrawingConnectorBase>; any other object makes
            // the cast throw. A null drawing throws at this point as well.
            if (parentdrawing.tag == null) { parentdrawing.tag = new List<DrawingConnectorBase>() { this }; }
            else ((List<DrawingConnectorBase>)parentdrawing.tag).Add(this);

            if (targetdrawing.tag == null) { targetdrawing.tag = new List<DrawingConnectorBase>() { this }; }
            else ((List<DrawingConnectorBase>)targetdrawing.tag).Add(this);
        }
        public void Delete()
        {
            // The connector is removed from each drawing only if that drawing lists it, so calling
            // Delete twice, or on a connector that was never added, does nothing more.
            if (parentdrawing.Connectors.Contains(this))
            {
                parentdrawing.Delete(this);
            }
            if (targetdrawing.Connectors.Contains(this))
            {
                targetdrawing.Delete(this);
            }
            // Stays null until CreateGroup has run at least once.
            if (drawing != null)
                drawing.Delete();
        }
        public DrawingBase ParentDrawing { get => parentdrawing; set => parentdrawing = value; }
        public DrawingBase TargetDrawing { get => targetdrawing; set => targetdrawing = value; }
        protected EntityGroup drawing;
        public EntityGroup DrawingEntity { get => drawing; }
        public virtual void CreateEntity() { }
        /// <summary>
        /// The connector's name on both drawings (A, B ...), given by NamingManager.
        /// </summary>
        public string Label;
        /// <summary>
        /// What CreateEntity drew on the parent drawing (drawing millimetres): lines, and texts with
        /// their height.
        /// </summary>
        protected List<(ZENTEZO.Graphics.Vector2d, ZENTEZO.Graphics.Vector2d)> lines = new List<(ZENTEZO.Graphics.Vector2d, ZENTEZO.Graphics.Vector2d)>();
        protected List<(string, ZENTEZO.Graphics.Vector2d, double)> texts = new List<(string, ZENTEZO.Graphics.Vector2d, double)>();

        /// <summary>
        /// The entity group of the lines and texts drawn.
        /// </summary>
        protected void CreateGroup()
        {
            // Each line becomes a black line at z = 0. Each text is anchored at its baseline on
            // the left, with no rotation, in Arial sized to its height in millimetres.
            var ents = lines.Select(l => (Entity)new ZENTEZO.Graphics.Drawing.Entities.LinedEntities.LinedEntityCad(new ZENTEZO.Graphics.Vector3d(l.Item1.x, l.Item1.y, 0), new ZENTEZO.Graphics.Vector3d(l.Item2.x, l.Item2.y, 0), System.Drawing.Color.Black))
                .Concat(texts.Select(t => (Entity)new TextCadem(t.Item1, new ZENTEZO.Graphics.Vector3d(t.Item2.x, t.Item2.y, 0), WW.Drawing.VerticalAlignmentStyle.Baseline, WW.Drawing.HorizontalAlignmentStyle.Left,
                    WW.Math.Transformation.rotationAroundZ(0), t.Item3, new System.Drawing.Font("Arial", (float)t.Item3, System.Drawing.GraphicsUnit.Millimeter))));
            drawing = new EntityGroup(ents.ToArray());
        }

        /// <summary>
        /// The lines and texts on the page, on the mark layer.
        /// </summary>
        public void SaveDxf(WW.Cad.Model.DxfModel document, double scale)
        {
            // Rebuilt first so that the export matches the current views and label rather than an
            // older drawing.
            CreateEntity();
            foreach (var (a, b) in lines)
                document.Entities.Add(new WW.Cad.Model.Entities.DxfLine(parentdrawing.ToPage(a, scale), parentdrawing.ToPage(b, scale)) { Layer = DxfExport.DxfExportBase.LayerMark });
            foreach (var (text, at, height) in texts)
                document.Entities.Add(new WW.Cad.Model.Entities.DxfText(text, parentdrawing.ToPage(at, scale), height * parentdrawing.Scale * scale) { Layer = DxfExport.DxfExportBase.LayerMark });
        }

        public CadEntitiesBound calculatebound()
        {
            // Only the anchor points of the texts count, not their extent. With nothing drawn, the
            // bound is zero-sized.
            var points = lines.SelectMany(l => new[] { l.Item1, l.Item2 }).Concat(texts.Select(t => t.Item2)).ToArray();
            return points.Length == 0 ? new CadEntitiesBound(0, 0, 0, 0) : new CadEntitiesBound(points);
        }
        private bool isselected;
        private bool ismanuelselected;
        void ISelectable.SelectEntity(System.Drawing.Color? color, System.Drawing.Color? edgecolor, Mode mode) { }
        void ISelectable.DeSelectEntity() { }
        bool ISelectable.Selected { get { return true; } set { } }
        bool ISelectable.IsManuelSelected { get; set; }
        object ISelectable.SelectedTag { get;  }
    }
}
