/*
 * Base for a drawing placed on a page. Its bound (minx to maxy) is in drawing millimetres, Scale
 * converts that to page millimetres, and OfsetToPage shifts the scaled drawing into place on the
 * sheet. Origin, Width and Height follow from these three. The element also holds its connectors,
 * its parts and the entity group its subclasses build. Moving it changes only OfsetToPage.
 */
using CadDrawing.CadEntities;
using CadDrawing.DrawingConnectors;
using CadDrawing.DrawingParts;
using Drawing.Entities;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using WW.Cad.Model;
using WW.Math;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Graphics.Drawing.Entities;
using System.Collections.Generic;

namespace CadDrawing.DrawingPages
{
    public abstract class PageElement : EntitiesContainer, IDrawableObject, ISelectable, IMoveObject, ICadObjectcs
    {
        public Ofset Margin;
        public Ofset Padding;

        /// <summary>
        /// The bound in drawing coordinates, filled by the subclasses' CalculateBound.
        /// </summary>
        public double minx; public double miny;
        public double maxx; public double maxy;
        /// <summary>
        /// The lower left corner of the element on the page, and its size there (millimetres).
        /// </summary>
        public Vector2d Origin { get => OfsetToPage + new Vector2d(minx, miny) * Scale; }
        public Vector2d OfsetToPage { get; set ; }
        public double Width { get => (maxx - minx) * Scale; }
        public double Height { get => (maxy - miny) * Scale; }
        /// <summary>
        /// The largest size the element takes on a page; null until its bound is worked out.
        /// </summary>
        public double? MaxWidth => maxx > minx ? Width : (double?)null;
        public double? MaxHeight => maxy > miny ? Height : (double?)null;
        /// <summary>
        /// Page millimetres per drawing millimetre (0.1 for 1:10).
        /// </summary>
        public float Scale { get => scale; set => scale = value; }

        public DrawingPage ParentPage;

        protected float scale;

        protected List<DrawingConnectorBase> connectorslist = new List<DrawingConnectorBase>();
        public List<Part> drawingparts= new List<Part>(); 
        /// <summary>
        /// Returns a new array each time, so changing it does not change the element; use
        /// AddConnectors and RemoveConnectors instead.
        /// </summary>
        public DrawingConnectorBase[] Connectors { get=>connectorslist.ToArray(); }   
        /// <summary>
        /// Duplicates are not checked. A connector added twice is listed twice, and each removal
        /// takes out only its first occurrence.
        /// </summary>
        public void AddConnectors(params DrawingConnectorBase[] connectors) { foreach(var item in connectors) connectorslist.Add(item);  }
        public void RemoveConnectors(params DrawingConnectorBase[] connectors) { foreach (var item in connectors) connectorslist.Remove(item); }
        /// <summary>
        /// Takes a connector off this element.
        /// </summary>
        public void Delete(DrawingConnectorBase connector) { RemoveConnectors(connector); }

        public abstract void CalculateBound();
        public abstract void GetPageLocation(out double xmin, out double xmax, out double ymin, out double ymax);
        public abstract void SaveDxf(DxfModel document, double scale);
        public abstract void UpdateDrawingSimple();
        public abstract void UpdateDrawingFull();
        void ISelectable.SelectEntity(System.Drawing.Color? color, System.Drawing.Color? edgecolor, Mode mode){ }
        void ISelectable.DeSelectEntity() { }
        private bool isselcted;
        private bool isselectedmanuel;
        bool ISelectable.Selected { get { return true; } set { } }
        bool ISelectable.IsManuelSelected { get ; set ; }
        object ISelectable.SelectedTag { get ; }
        public MoveInfo MoveInfo { get; }
        public abstract void CreateEntity();

        public void Move(CopyData data)
        {
            var move = data.GetMoveVector(this);
            // Only the x and y of the move are used, and the bound and Scale stay as they are.
            OfsetToPage += new Vector2d(move.x, move.y);
        }
        public object GetParentUpdateObject()
        {
            // The page is what must be refreshed after a move.
            return ParentPage;
        }
        
        public MoveMode Mode { get; }
        protected EntityGroup drawgrup;
        public EntityGroup DrawingEntity { get => drawgrup;}
        
    }
}
