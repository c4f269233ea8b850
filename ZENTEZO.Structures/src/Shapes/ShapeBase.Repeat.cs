/*
 * Supplies the selection, drawing, refresh, move and copy members that a shape's interfaces need,
 * mostly as empty or null-returning virtual defaults for subclasses to override. A shape's drawn
 * entities collect in one EntityGroup that the shape owns: the first SetEntitity call creates it,
 * and later calls add to it.
 */
using Drawing.Entities;
using CoreApi.AutoSaving;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Updaters;
using System;
using System.Drawing;
using System.Linq;

namespace ZENTEZO.Structures.Shapes
{
    public abstract partial class ShapeBase: AutoSavable, ISelectable, IDrawableObject, IContainParentObjectRefresh, ICopyObject,IMoveObject
    {
        #region selection


        public virtual void SelectEntity(Color? color, Color? edgecolor, Mode mode)
        {

        }


        public virtual void DeSelectEntity()
        {

        }











        public bool Selected { get; set; }
        public bool IsManuelSelected { get; set; }


        public object SelectedTag => this;



        public EntityGroup DrawingEntity => drawingEntity;

        protected void SetEntitity(params Entity[] ents)
        {
            if (drawingEntity != null)
            {
                // Drops entities the group already holds, so repeated calls don't add them twice;
                // repeats inside ents itself stay.
                ents = ents.Where(xx => !drawingEntity.Entities.Contains(xx)).ToArray();
                drawingEntity.AddRange(ents);
            }
            else
            {
                // Only the first call gets here, and it sets this shape as the group's OwnerGroup.
                drawingEntity = new EntityGroup(ents) { OwnerGroup = this };
            }

        }


        public virtual void CreateEntity()
        {


        }
        #endregion


        public object GetParentRefreshObject()
        {
            return RefreshParent;
        }


        public virtual void UpdateIfRequired()
        {


        }
        public virtual void Move(CopyData data)
        {

        }

        public virtual MoveInfo MoveInfo { get; }

        public virtual object GetParentUpdateObject()
        {


            return null;
        }

        public virtual MoveMode Mode => MoveMode.DirectMovement;


        /// <summary>
        /// By default a shape makes no copy and returns null, unless a subclass overrides this.
        /// </summary>
        public virtual ICopyObject CreateCopy(CopyData data)
        {
            return null;
        }
    }
}
