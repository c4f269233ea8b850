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
        /// <summary>
        /// Registers the connector in the tag of both drawings. Each tag must be null or already a
        /// List&lt;DrawingConnectorBase&gt;, otherwise the cast throws. If parent and target are
        /// the same drawing, it is added to that list twice.
        /// </summary>
        public DrawingConnectorBase(DrawingBase parentdrawing, DrawingBase targetdrawing)
        {
            ParentDrawing = parentdrawing; TargetDrawing = targetdrawing;
            if (parentdrawing.tag == null) { parentdrawing.tag = new List<DrawingConnectorBase>() { this }; }
            else ((List<DrawingConnectorBase>)parentdrawing.tag).Add(this);

            if (targetdrawing.tag == null) { targetdrawing.tag = new List<DrawingConnectorBase>() { this }; }
            else ((List<DrawingConnectorBase>)targetdrawing.tag).Add(this);
        }
        /// <summary>
        /// Removes the connector from each end only where that end still lists it. It then deletes
        /// its own entity group if one was built.
        /// </summary>
        public void Delete()
        {
            if (parentdrawing.Connectors.Contains(this))
            {
                parentdrawing.Delete(this);
            }
            if (targetdrawing.Connectors.Contains(this))
            {
                targetdrawing.Delete(this);
            }
            if (drawing != null)
                drawing.Delete();
        }
        public DrawingBase ParentDrawing { get => parentdrawing; set => parentdrawing = value; }
        public DrawingBase TargetDrawing { get => targetdrawing; set => targetdrawing = value; }
        protected EntityGroup drawing;
        public EntityGroup DrawingEntity { get => drawing; }
        public virtual void CreateEntity() { }
        public CadEntitiesBound calculatebound()
        {
            return new CadEntitiesBound(0, 0, 0, 0);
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
