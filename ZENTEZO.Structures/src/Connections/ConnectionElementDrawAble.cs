/*
 * A ConnectionElement that also implements IDrawableObject and ISelectable and shows as an
 * expandable object in property grids through ExpandableObjectConverter. Its drawing, selection
 * and copying members hold no state: copies, the drawing entity and the selected tag come back
 * null, the two selection flags always read true, and the entity, colour and event methods do
 * nothing.
 */
using Drawing.Entities;
using CoreApi;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Graphics;
using System.ComponentModel.Design;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using UnitConversionLib;
using System.ComponentModel;
using ZENTEZO.Structures.Details;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Connections
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class ConnectionElementDrawAble : ConnectionElement, IDrawableObject, ISelectable
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ConnectionElement Clone()
        {
            // Returns null rather than a new element, so callers must check the result before
            // using it.
            return null;
        }
        #region -- Properties
        public EntityGroup DrawingEntity
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return null;
			}
		}
		#endregion

		#region -- Methods
        /// <summary>
        /// Both overloads accept entities but store nothing, so DrawingEntity still returns null
        /// afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetEnts(Entity ent)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetEnts(Entity[] ents)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void CreateEntity()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SelectEntity(System.Drawing.Color? color, System.Drawing.Color? edgecolor, Mode mode)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void DeSelectEntity()
        {
        }

        public bool Selected
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Always true, and the setter below keeps nothing, so assigning false does not
                // change what is read back.
                return true;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        /// <summary>
        /// Behaves like Selected: it reads true whatever was last assigned.
        /// </summary>
        public bool IsManuelSelected
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        /// <summary>
        /// Hidden from property grids by Browsable(false); the getter returns null, so selection
        /// code gets no tag.
        /// </summary>
        [Browsable(false)]
        public virtual object SelectedTag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetDefaultColor()
        {
        }
        #endregion

        #region -- Events Caller
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ObjectCreated()
        {
        }
        #endregion
        #region -SubClassing

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ConnectionElement CreateCopy()
        {
            // Like Clone, this returns null, so no copy is produced.
            return null;
        }
        #endregion

        #region -- constructors
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConnectionElementDrawAble()
        {
        }
        #endregion
    }
}
