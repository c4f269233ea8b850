/*
 * Base class for drawable, selectable grid entities tied to a parent object, holding intersection
 * points and a curve. CreateEntity runs the subclass's CreateEntityInner and then FinishEntity,
 * whose body is empty. Selection state lives on the drawing Entity, and the Selected and
 * IsManuelSelected properties and the selection methods forward to it. GetObjectStringInfo returns
 * an empty string in both modes, and FindIntersect returns null.
 */
using ZENTEZO.Graphics.Drawing.Entities;
using CoreApi;
using Drawing.Entities;
using ZENTEZO.Structures.StructureElements;
using System.Drawing;

namespace ZENTEZO.Structures.Grids.GridSystems
{
    public abstract partial class GridStoryEntiy : IDrawableObject, ISelectable, IStringInfoObject
    {
        public object ParentObject;
        public GridIntersectPoint[] IntersectionPoints;
        public ZENTEZO.SolidL.Curves.Curves3dBase Curve;
        private bool isEntityFinished;
        private bool ismanuelselected;

        public abstract void CreateEntityInner();

        /// <summary>
        /// Leaves ParentObject null.
        /// </summary>
        protected GridStoryEntiy()
        {
        }

        public GridStoryEntiy(object parentobject)
        {
            ParentObject = parentobject;
        }

        public void CreateEntity()
        {
            CreateEntityInner();
            FinishEntity();
        }

        public EntityGroup DrawingEntity
        {
            get { return Entity; }
        }

        public string GetObjectStringInfo(bool issimple)
        {
            if (issimple)
            {
                return "";
            }
            else
            {
                return "";
            }
        }

        public GridIntersectPoint[] FindIntersect(GridStoryEntiy other)
        {
            return null;
        }

        private void FinishEntity()
        {
        }

        #region Selection
        public bool Selected
        {
            get
            {
                return Entity.Selected;
            }
            // Selecting calls SelectEntity only when Entity is not already selected; clearing
            // always calls DeSelectEntity.
            set
            {
                if (value)
                {
                    if (!Entity.Selected)
                    {
                        Entity.SelectEntity();
                    }
                }
                else
                {
                    Entity.DeSelectEntity();
                }
            }
        }

        public bool IsManuelSelected
        {
            get
            {
                return ismanuelselected;
            }
            // Keeps the local flag and Entity.IsManuelSelected in step.
            set
            {
                ismanuelselected = value;
                Entity.IsManuelSelected = value;
            }
        }

        public object SelectedTag
        {
            get { return this; }
        }

        /// <summary>
        /// In FinalResult and SpaceResult modes, a manually selected entity is de-highlighted and
        /// its flag restored; otherwise it is highlighted with ResultLightColor and
        /// ResultLightEdgeColor. Other modes use the given colors. Whichever branch runs, the flag
        /// ends cleared on both this object and Entity.
        /// </summary>
        public virtual void SelectEntity(Color? color, Color? edgecolor, Mode mode)
        {
            if (mode == Mode.FinalResult || mode == Mode.SpaceResult)
            {
                if (ismanuelselected)
                {
                    this.DeHightLight();
                    IsManuelSelected = true;
                }
                else
                {
                    HightLight(ResultLightColor, ResultLightEdgeColor);
                }
            }
            else
            {
                if (ismanuelselected)
                {
                    this.DeHightLight();
                    IsManuelSelected = true;
                }
                else
                {
                    Entity.SelectEntity(color, edgecolor);
                }
            }
            IsManuelSelected = false;
        }

        /// <summary>
        /// Clears selection, highlight and the manual flag; the field is set directly, so
        /// Entity.IsManuelSelected keeps its value.
        /// </summary>
        public virtual void DeSelectEntity()
        {
            Entity.DeSelectEntity();
            DeHightLight();
            ismanuelselected = false;
        }
        #endregion
    }
}
