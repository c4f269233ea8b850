/*
 * Common base for shapes. It owns the drawing EntityGroup, which is created lazily through
 * CreateEntity and SetEntitity, and colours a shape on selection after saving its previous line
 * and fill types. It copies a shape through a CopyData cache. Subclasses build their entities in
 * CreateEntity by calling SetEntitity, and override Move, MoveInfo and CreateCopy where needed.
 */
using CoreApi.AutoSaving;
using Drawing.Entities;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Saving;
using ZENTEZO.Structures.Updaters;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics.Drawing.Entities;

namespace ZENTEZO.Structures.Shapes
{
    public abstract partial class ShapeBase : AutoSavable, ISelectable, IDrawableObject, IContainParentObjectRefresh, ICopyObject, IMoveObject
    {
        private bool selected;
        private bool ismanuelselected;
        protected object parentobjectrefresh;
        /// <summary>
        /// When color is given, each entity's line type becomes edgecolor if that is given, else
        /// color. When edgecolor is given, the fill becomes a solid color if color is given, else
        /// edgecolor. Example: red color and black edgecolor give black lines and a solid red fill.
        /// Selected is read here but not set.
        /// </summary>
        public virtual void SelectEntity(Color? color, Color? edgecolor, Mode mode)
        {
            // Already selected: only repaint, so the colours saved at the first selection stay
            // available to DeSelectEntity.
            if (Selected)
            {
                if (color != null)
                {
                    foreach (var item in DrawingEntity.Entities)
                    {
                        item.LineType = edgecolor == null ? (LineType)color! : (LineType)edgecolor!;
                    }
                }
                if (edgecolor != null)
                {
                    foreach (var item2 in DrawingEntity.Entities)
                    {
                        item2.FillType = color == null ? (FillType)edgecolor! : FillType.Solid(color!);
                    }
                }
                ismanuelselected = mode == global::ZENTEZO.Graphics.Drawing.Entities.Mode.Select;
                return;
            }

            // Saves two entries per entity, line type then fill type. A type that is not a solid
            // one is stored as null, and DeSelectEntity then leaves it unrestored.
            selectedcolors ??= [];
            selectedcolors.Clear();
            foreach (var item3 in DrawingEntity.Entities)
            {
                selectedcolors.Add(item3.LineType as SolidLineFill);
                selectedcolors.Add(item3.FillType as SolidFill);
                if (color != null)
                {
                    item3.LineType = edgecolor == null ? (LineType)color! : (LineType)edgecolor!;
                }
                if (edgecolor != null)
                {
                    item3.FillType = color == null ? (FillType)edgecolor! : FillType.Solid(color!);
                }
            }
            ismanuelselected = mode == global::ZENTEZO.Graphics.Drawing.Entities.Mode.Select;
        }


        /// <summary>
        /// Entry num is the line type and num + 1 the fill type of entity num / 2. The group must
        /// therefore hold the same entities in the same order as when they were saved. Selected
        /// keeps its value.
        /// </summary>
        public virtual void DeSelectEntity()
        {
            if (!Selected)
            {
                return;
            }
            ismanuelselected = false;
            int num = 0;
            foreach (var entity in DrawingEntity.Entities)
            {
                if (selectedcolors![num] != null)
                {
                    entity.LineType = selectedcolors[num];
                }
                if (selectedcolors[num + 1] != null)
                {
                    entity.FillType = selectedcolors[num + 1];
                }
                num += 2;
            }
        }

        public bool Selected
        {
            get
            {
                return selected;
            }
            set
            {
                selected = value;
            }
        }

        public bool IsManuelSelected
        {
            get
            {
                return ismanuelselected;
            }
            set
            {
                ismanuelselected = value;
            }
        }

        /// <summary>
        /// Created on first read and returned on every later read; it is excluded from saving.
        /// </summary>
        public object SelectedTag
        {
            get
            {
                if (selectedtag == null)
                {
                    selectedtag = new object();
                }
                return selectedtag!;
            }
        }



        /// <summary>
        /// Calls CreateEntity on first access. A subclass's CreateEntity must reach SetEntitity, or
        /// the group stays null.
        /// </summary>
        public EntityGroup DrawingEntity
        {
            get
            {
                if (entity == null)
                {
                    CreateEntity();
                }
                return entity!;
            }
        }

        /// <summary>
        /// Extra entities that SetEntitity appends after the shape's own whenever it builds or
        /// refills the group.
        /// </summary>
        [MemberNotSaved]
        internal List<Entity> holder;
        /// <summary>
        /// True once SetEntitity has made the group. Later calls then empty and refill the same
        /// EntityGroup instead of replacing it, and order is set only when the group is created.
        /// </summary>
        [MemberNotSaved]
        internal bool nullentitycreated;
        [MemberNotSaved]
        private EntityGroup entity;




        [MemberNotSaved]
        private List<FillType> selectedcolors;




        [MemberNotSaved]
        private object selectedtag;

        protected ShapeBase()
        {
        }

        protected void SetEntitity(params Entity[] ents)
        {
            if (!nullentitycreated)
            {
                entity = new EntityGroup(ents);
                if (holder != null)
                {
                    entity.AddRange(holder);
                }
                entity.order = order;
                nullentitycreated = true;
                return;
            }
            entity.Entities = new Entity[0];
            entity.AddEntity(ents);
            if (holder != null)
            {
                entity.AddEntity(holder.ToArray());
            }
        }



        /// <summary>
        /// Empties an existing group so a subclass can refill it. Before the first SetEntitity it
        /// does nothing.
        /// </summary>
        public virtual void CreateEntity()
        {
            if (nullentitycreated)
            {
                entity.Entities = new Entity[0];
            }
        }

        public object GetParentRefreshObject()
        {
            return parentobjectrefresh!;
        }

        public virtual void UpdateIfRequired()
        {
        }

        /// <summary>
        /// The cast limits this to ShapePoint instances; other shapes override it, as EdgeBase
        /// does.
        /// </summary>
        public virtual void Move(CopyData data)
        {
            data.MovePoint((ShapePoint)this);
        }

        public virtual MoveInfo MoveInfo
        {
            get { return new MoveInfo(this); }
        }

        public virtual object GetParentUpdateObject()
        {
            return null!;
        }

        public virtual MoveMode Mode => MoveMode.move;

        /// <summary>
        /// A shape already copied within the same CopyData comes back from it, so a shape shared by
        /// several copied objects is copied once.
        /// </summary>
        public virtual ICopyObject CreateCopy(CopyData data)
        {
            if (data.GetCopy(this) != null)
            {
                return data.GetCopy(this)!;
            }
            ShapeBase createdcopy = this.CreateBasicCopy();
            data.AddCopy(this, createdcopy);
            return createdcopy;
        }
    }
}
