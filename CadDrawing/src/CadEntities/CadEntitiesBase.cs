/*
 * Base for the CAD entities a drawing holds inside an EntitiesContainer. Subclasses build the
 * entities and hand them to the shared EntityGroup, which DrawingEntity exposes. Deleting goes
 * through the parent container. The drawing is reached through that container, so an entity
 * outside any container has no ParentDrawing. The defaults write nothing to DXF and report a zero
 * bound.
 */
using CadDrawing.DrawingPages;
using Drawing.Entities;
using ZENTEZO.Structures;
using System.Security.Cryptography;
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using WW.Math;
using CadDrawing.Drawings;
using ZENTEZO.Graphics.Drawing.Entities;

namespace CadDrawing.CadEntities
{
    public abstract class CadEntitiesBase:IDrawableObject, ISelectable, ICadObjectcs
    {
        public abstract void Create();
        public CadEntitiesBase()
        {
      
        }
        /// <summary>
        /// Backs ParentContainer and is set from outside; Delete and ParentDrawing both read it.
        /// </summary>
        private EntitiesContainer parentcont;
        /// <summary>
        /// Holds the elements on a drawingpage,or viewports
        /// </summary>
        protected EntityGroup group;
        public virtual void Delete()
        {
            // Removal is left to the container so that its list and this entity stay in step; with
            // no container set, this line throws a null reference.
            ParentContainer.Delete(this);
        }
        private bool isselected=false;
        private bool ismanuelselected=false;

        public virtual void SaveDxf(WW.Cad.Model.DxfModel document, double scale) { }
        /// <summary>
        /// A zero-sized bound at the origin; subclasses that have geometry override it.
        /// </summary>
        public virtual CadEntitiesBound calculatebound()
        {
            return new CadEntitiesBound(0, 0, 0, 0);
        }

        public EntitiesContainer ParentContainer { get=>parentcont;set=>parentcont=value; }
        public DrawingBase ParentDrawing
        {
            get
            {
                // Null both outside a container and when the container's drawing is not a
                // DrawingBase, since the cast uses 'as'.
                if (ParentContainer == null)
                {
                    return null;
                }
                return ParentContainer.ParentDrawing as DrawingBase;
            }
        }
        protected virtual void ParentDrawingSet()
        {
            
        }
        protected void SetEntities(Entity[] ents)
        {
            // The group must already exist, which a subclass sees to when it creates the group;
            // before that this line throws.
            group.Entities = ents;
        }
        public EntityGroup DrawingEntity { 
            get
            {
                return group;
            }
        }
        public virtual void CreateEntity() { }

        void ISelectable.SelectEntity(System.Drawing.Color? color, System.Drawing.Color? edgecolor, Mode mode) { }
        void ISelectable.DeSelectEntity() { }
        bool ISelectable.Selected { get { return true; } set {  } }
        bool ISelectable.IsManuelSelected { get ; set ; }
        object ISelectable.SelectedTag { get;  }
    }
}
