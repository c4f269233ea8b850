/*
 * Base for structural groups. It owns a GroupElementList of member elements, wraps analysis flags
 * held in Analysis, and manages a group drawing entity that collects the members' entities for
 * display and selection. UpdateStructureGroups rebuilds the members, points them back at the group
 * and refreshes the entity matrices. CreateEntityInner then builds the group entity from those
 * members, so the entity must exist before Delete or SelectEntity use it. Depended elements come
 * only from a WindWallBeam, and connections come from member details. Delete runs all its steps
 * inside RunMethodWithoutAutomisedSave.
 */
using Drawing.Entities;
using CoreApi.AutoSaving;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureGroups;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Structures.StructureGroups.WindWall;
using ZENTEZO.Structures.Document;
using Color = System.Drawing.Color;

namespace ZENTEZO.Structures.StructureGroups
{
    public abstract partial class StructureGroup : ZENTEZO.Structures.StructureBaseElement, IDrawableObject,ISelectable, IMoveObject
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StructureGroup()
        {
            // The analysis record is tagged with the group's analysis group name at construction.
            Analysis.GroupType = ParentAnalysisGroupName;
            // A group holds a list of its members from the start (empty until it lays them), so
            // the copier can read it.
            ElementList = new GroupElementList(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual StructureBaseElement[] GetExplodedElements()
        {
            return null;
        }

        public bool IsLumpMass { [MethodImpl(MethodImplOptions.NoInlining)] get => Analysis.Masslumped;

            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
                // Only a real change reaches set_masslump_etc, so setting the current value sends
                // no notice.
                if (value != Analysis.Masslumped)
                {
                    Analysis.Masslumped = value;
                    set_masslump_etc();
                }
            }
        }
      

        /// <summary>
        /// Unlike IsLumpMass, this and the next flags write straight to Analysis without notifying
        /// the pool or the design manager.
        /// </summary>
        public bool UseAutoD { [MethodImpl(MethodImplOptions.NoInlining)] get => Analysis.AutoD;

            [MethodImpl(MethodImplOptions.NoInlining)] set { Analysis.AutoD = value; }
        }
        public bool UseDX
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Analysis.DX;

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { Analysis.DX = value; }
        }
        public bool UseDY
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Analysis.DY;

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { Analysis.DY = value; }
        }
        public bool BlockAraEleman
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Analysis.BlockAtAraEleman;

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { Analysis.BlockAtAraEleman = value; }
        }

        public bool IsNonAnalysisElement
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Analysis.IsNonAnalysisElement;

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { Analysis.IsNonAnalysisElement = value; }
        }


       
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void set_masslump_etc()
        {
            // The process pool is told of the change, and the design manager gets a true flag for
            // this group's analysis group name.
            ProcessPool.MassLumpChange(this);
            ProjectBase.Instance.DesignManager.UpdateProjectFlag(ParentAnalysisGroupName, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void UpdateAllElementsDatas()
        {
            foreach (var element in ElementList.GetAll())
            {
                // Members without a drawing entity or a selection entity are skipped by the null
                // checks.
                element.DrawingEntity?.UpdateMatrix(this);
                element.SelectedEntity?.UpdateMatrix(this);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateStructureGroups()
        {
            // Order matters here. The member list is rebuilt first, then every member is pointed
            // back at this group, and only then are the group and member entities refreshed.
            UpdateStructureGroupsInner();


            var gorup = this as StructureGroups.StructureGroup;
            gorup?.AssingParent();


            DrawingEntity?.UpdateMatrix(this);
            SelectedEntity?.UpdateMatrix(this);

            UpdateAllElementEntities();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void UpdateForUpdater()
        {
            DrawingEntity?.UpdateMatrix(this);
            SelectedEntity?.UpdateMatrix(this);

            UpdateAllElementEntities();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void UpdateStructureGroupsInner()
        {
            // The base replaces the list with a new empty one, so in the base version the group
            // ends up with no members.
            ElementList = new GroupElementList(this);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual StructureGroup CreateCopy(CopyData data)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Move(CopyData data)
        {
            // Moves by the vector from MoveStartPoint to MoveEndPoint, then refreshes matrices
            // without rebuilding members.
            Transformations.NoktaTasima(data.MoveStartPoint, data.MoveEndPoint);

            UpdateForUpdater();
        }
        /// <summary>
        /// Reported to movers as MultipleGroup for every group type.
        /// </summary>
        MoveMode IMoveObject.Mode => MoveMode.MultipleGroup;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual object GetParentUpdateObject()
        {
            return null;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetDependedElements()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void CreateChanges()
        {
            // Dependencies are set before the rebuild, and the entity is made last, after the
            // members exist.
            base.CreateChanges();

            SetDependedElements();

            UpdateStructureGroups();

            CreateEntity();
        }  

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddDependedElements(StructureElement element)
        {
            List<StructureElement> els = new List<StructureElement>();

            // Only a WindWallBeam has depended elements here; for any other group the list stays
            // empty and nothing is registered.
            if (this is WindWallBeam)
            {
                if ((this as WindWallBeam).DependedStructureElementFE != null)
                {
                    els.AddRange((this as WindWallBeam).DependedStructureElementFE .ToList());
                }
            }
            
            foreach (var item in els)
            {
                item.AddDependedGroups(this);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual StructureElement[] GetDependedElements()
        {
            // Returns an empty array, never null, for groups other than WindWallBeam or when a
            // WindWallBeam has no depended elements.
            List<StructureElement> els = new List<StructureElement>();

            if (this is WindWallBeam)
            {
                if ((this as WindWallBeam).DependedStructureElementFE != null)
                {
                    els.AddRange((this as WindWallBeam).DependedStructureElementFE.ToList());
                }
            }

            return els.ToArray();
        }

        /// <summary>
        /// After a member the group is laid on (GetDependedElements) changed, the group is laid
        /// again on it; a group that keeps no members of its own is built again from its
        /// parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void LayOnDependedElements()
        {
            UpdateStructureGroups();
        }

        public string Name { [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Analysis.Name;
            }

                [MethodImpl(MethodImplOptions.NoInlining)] set
            {
                Analysis.Name = value;
            }
        }

        /// <summary>
        /// A new MoveInfo is built on every read, always with HasDeltaY false.
        /// </summary>
        public virtual MoveInfo MoveInfo => new MoveInfo() { HasDeltaY = false};

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual StructureGroup CreateCopyProperties()
        {
            // The base copies the whole group with DeepClone; RBeam overrides this to copy only
            // its points.
            StructureGroup item = this.DeepClone();
            return item;
        }

        /// <summary>
        /// Assigned only inside CreateEntityInner, and only while it is still null, so the first
        /// entity built stays in place.
        /// </summary>
        private EntityGroup drawingEntity;

        public  EntityGroup DrawingEntity { [MethodImpl(MethodImplOptions.NoInlining)] get => drawingEntity; }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void CreateEntity()
        {
            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateEntityInner(bool updateelementgraphics = false)
        {
            // With the flag set, the members are rebuilt first, so the entity collects the fresh
            // member entities.
            if(updateelementgraphics)
                UpdateStructureGroups();


            // Each call draws a new database id for the entity name. Visibility comes from
            // Analysis.Visible and is false when Analysis is null.
            var dent = new EntityGroup(this, $"STAdrawingEntity_{this.ParentAnalysisGroupName}{ZENTEZO.Structures.Document.Database.GetNewId()}", this.WpfColor, Matrices.DikdortgenEkranMatrisi.Color, Analysis?.Visible ?? false);
            dent.ObjectMatrix = this.ObjectMatrix;
            dent.OwnerGroup = this;
           
            // On later calls the new entity is not kept; the members' entities are added to the
            // existing group entity instead.
            if (DrawingEntity == null)
                drawingEntity = dent;

            foreach (var el in this.ElementList.GetAll())
            {
                DrawingEntity.AddEntity((BaseDrawableObject)el.DrawingEntity);
            }
        }


        public virtual bool IsSame(StructureGroup element)
        {
            // The base treats any two groups as the same.
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DetailBase[] GetConnections()
        {
            // Distinct keeps a detail shared by two members only once; for example, members A and
            // B both holding detail D yield a single D.
            return ElementList.GetAll().SelectMany(el => el.StructureElementDetails).Distinct().ToArray();
        }

        /// <summary>
        /// Hidden from property browsers; it gives the same contents as Elements.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public StructureElement[] StructureElements => Elements;

        public StructureElement[] Elements { [MethodImpl(MethodImplOptions.NoInlining)] get {
                // Built anew from every part on each read, so changing the returned array does not
                // change the group.
                return ElementList.GetAll();
            } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AssingParent()
        {
            foreach (var item in ElementList.GetAll())
            {
                item.ParentGroup = this;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StructureElement[] GetConnectedElements()
        {
            // There is no Distinct here, so an element reached through two details appears twice.
            return GetConnections().SelectMany(el => el.ConnectionStructureElements).ToArray();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StructureGroup[] GetConnectedGroups()
        {
            // Members without a parent group are dropped, and each group appears once.
            return GetConnections().SelectMany(el => el.ConnectionStructureElements.Select(el2=>el2.ParentGroup).Where(gr=>gr!=null)).Distinct().ToArray();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StructureGroup[] GetDependedGroups()
        {
            return GetDependedElements().Select(el => el.ParentGroup).Where(el => el != null).Distinct().ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StructureGroup[] GetAttachedGroups()
        {
            // Returns null, not an empty array, for every group that is not a WindWallBeam. Union
            // removes groups found both as depended and as connected.
            if (!(this is WindWallBeam))
                return null;
            return GetDependedGroups().Union(GetConnectedGroups()).ToArray();
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Delete()
        {
            // Needs DrawingEntity to exist, since it is used without a null check throughout.
            ZENTEZO.Structures.Document.ProjectBase.Instance.RunMethodWithoutAutomisedSave(null, () =>
            {
                Selected = false;
                DrawingEntity.Selected = false;
                // The entity is detached from its owner before the group is destroyed and removed
                // from the views.
                DrawingEntity.OwnerGroup = null;

                DestroyOperation_OnlySelfGroup(this);

                Global.BaslikPenceresi.GetCurrentEntities().AssignAttention(o => o.RemoveEntity(DrawingEntity, false));
                //tüm viewlarda sil

                if (ProjectBase.Instance.DesignManager.ProjectSettings.IsAutomaticAnalyse)
                    ProjectBase.Instance.DesignManager.IsProjectDesigned = false;

                // The group list is chosen by the runtime type, so each subclass is removed from
                // its own list.
                Global.DegiskenlikMerkezi.CurrentContainer.GetGroupListBase(this.GetType()).RemoveInner(this);

                IsDeleted = true;

                //Ek işlemler
                foreach (var item in DrawingEntity.Entities.ToArray())
                    DrawingEntity.RemoveEntity(item);

                // Child entities are removed first, through a copied array because removal changes
                // the collection, and the group entity is destroyed last.
                DrawingEntity.DestroyByOwner();
            }, true);
            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RemoveGroupFromDependedElements()
        {
            var element = this as IStructureElementReadOnly;
            // Does nothing unless the group also implements IStructureElementReadOnly. When it
            // does, only the first occurrence of its UniqueId is taken out of each depended
            // group's Depends.
            if (element == null)
                return;

            foreach (var dep in GetDependedGroups())
                dep.Analysis.Depends.RemoveFirstOccurance(element.UniqueId);
        }

        

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SelectEntity(Color? color, Color? edgecolor, Mode mode)
        {
            foreach (var el in Elements)
            {
                // A null color falls back to CornflowerBlue for members, while a null edge color
                // takes color, which may itself be null.
                el.DrawingEntity.Renk = color ?? System.Drawing.Color.CornflowerBlue;
                el.DrawingEntity.RenkKenar = edgecolor.HasValue ? (Color?)edgecolor : color;
                el.DrawingEntity.Mode = mode;
            }

            DrawingEntity.Selected = true;
            DrawingEntity.Mode = mode;

            DrawingEntity.Mode = Mode.RenkValue;
            // The group entity takes the fill color, and for its edge either the edge color or,
            // when that is null, the fill color.
            DrawingEntity.Renk = color;
            DrawingEntity.RenkKenar = edgecolor ?? color;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SelectGroupElementEntity(StructureElement el, Color? color, Color? edgecolor, Mode mode)
        {
            el.DrawingEntity.Renk = color ?? System.Drawing.Color.CornflowerBlue;
            el.DrawingEntity.RenkKenar = edgecolor.HasValue ? (Color?)edgecolor : color;
            el.DrawingEntity.Mode = mode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void DeSelectEntity()
        {
            foreach (var el in Elements)
            {
                el.DrawingEntity.Renk = System.Drawing.Color.White;
                el.DrawingEntity.RenkKenar = System.Drawing.Color.DimGray;
                el.DrawingEntity.Mode = Mode.StructureGroupsSelection;
            }

            DrawingEntity.Selected = false;
            DrawingEntity.Mode = Mode.RenkValue;
            // An empty default WpfColor falls back to white.
            DrawingEntity.Renk = WpfColor != default(System.Drawing.Color) ? WpfColor : System.Drawing.Color.White;
            DrawingEntity.RenkKenar = System.Drawing.Color.Gray;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void DeSelectGroupElementEntity(StructureElement el)
        {
            el.DrawingEntity.Renk = System.Drawing.Color.White;
            el.DrawingEntity.RenkKenar = System.Drawing.Color.DimGray;
            el.DrawingEntity.Mode = Mode.StructureGroupsSelection;
        }

        public bool Selected { [MethodImpl(MethodImplOptions.NoInlining)] get => DrawingEntity?.Selected ?? false; [MethodImpl(MethodImplOptions.NoInlining)] set {
                // Without an entity the setter does nothing, so a group never given an entity
                // cannot be selected.
                if (DrawingEntity == null)
                    return;

               
                DrawingEntity.Selected = value;


            if (value)
                SelectEntity(Global.SelectColor, Global.SelectColor, DrawingEntity.Mode);
            else
                DeSelectEntity();
                }
        }
        /// <summary>
        /// The getter returns false when there is no entity.
        /// </summary>
        public bool IsManuelSelected { [MethodImpl(MethodImplOptions.NoInlining)] get => DrawingEntity?.IsManuelSelected ?? false; [MethodImpl(MethodImplOptions.NoInlining)] set => DrawingEntity.IsManuelSelected = value; }
        public object SelectedTag { [MethodImpl(MethodImplOptions.NoInlining)] get => DrawingEntity?.SelectedTag; }


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ObjectCreated()
        {
        }

        /// <summary>
        /// By default every group is shown in the menu and has empty menu type and menu name
        /// strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual bool IsVisibleForMenü()
        {
            return true;
        }

        public virtual string MenuGroupType { [MethodImpl(MethodImplOptions.NoInlining)] get => ""; }

        public virtual string MenüName { [MethodImpl(MethodImplOptions.NoInlining)] get => ""; }
    }
}
