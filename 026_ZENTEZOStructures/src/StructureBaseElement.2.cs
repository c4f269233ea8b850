using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Media;
using CoreApi;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Structures
{
    /// <summary>
    /// Marked Serializable, so every field not tagged NonSerialized is written with the element,
    /// including the change list and update flags.
    /// </summary>
    [Serializable]
    public abstract class StructureBaseElement : UserMacroContainer, IShapeCongruent, IStringInfoObject
    {
        #region BaseElementMetotlari

        /// <summary>
        /// Each concrete element must supply this; it is the one abstract member and has no
        /// default.
        /// </summary>
        public abstract void UpdateForUpdater();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual String GetObjectStringInfo(bool issimple)
        {
            // Returns null here; a subclass that lists itself in text must override this.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual String GetGroupString()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void previewpropertycopy()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void CreateSampleElement()
        {
        }

        /// <summary>
        /// Static and keyed by type, so it can supply an image before any element of that type
        /// exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ImageSource GetElementImage(Type elementtype)
        {
            return null;
        }

        [Browsable(false)]
        public ImageSource ElementImage100
        {
            // The three image sizes are separate properties; the 100 and 150 ones are hidden from
            // property grids by Browsable(false), the 200 one is not.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }
        [Browsable(false)]
        public ImageSource ElementImage150
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }
        public ImageSource ElementImage200
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        public String Ad
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }
        #endregion BaseElementMetotlari

        #region Constructord
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StructureBaseElement()
        {

        }
        #endregion

        /// <summary>
        /// Backing field kept for serialization; the virtual property below does not read it as
        /// shown.
        /// </summary>
        private Structure structure;
        public virtual Structure Structure { [MethodImpl(MethodImplOptions.NoInlining)] get => null; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void PreSurfaceMesh()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void AssingLoadsToOther()
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void CreateLoads()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void CreateFiniteElement()
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void CreateIsolatedFoundationFeModel()
        {

        }

        /// <summary>
        /// NonSerialized, so this tag is lost on save and load and must be set again at run time.
        /// </summary>
        [NonSerialized]
        public object ElementTag;

        /// <summary>
        /// Internal so the owning model can assign it; outside code reads it only through Id.
        /// </summary>
        internal int id;
        public int Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetId()
        {

        }

        /// <summary>
        /// NonSerialized like ElementTag; holds run-time state only.
        /// </summary>
        [NonSerialized]
        public object AppTag;

        public int DesignNo;

        public int DesignNoCalrador;

        /// <summary>
        /// NonSerialized, so after loading it is zero until the updater sets it again.
        /// </summary>
        [NonSerialized]
        internal int UpdatePriority;

        /// <summary>
        /// Unlike UpdatePriority this flag is serialized and keeps its value across save and load.
        /// </summary>
        internal bool IsAddedUpdateStackTree;

        public bool isused;
        public object GroupClassifyTag;
        public bool isdelete;
        
        #region Update
        /// <summary>
        /// Starts true so a new or freshly built element is picked up by the first update pass.
        /// </summary>
        internal bool isupdaterequired = true;

        #region Change
        /// <summary>
        /// May be null until changes are first added; check before iterating.
        /// </summary>
        protected List<Changes.Changes> changes;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void UpdateAfterUpdate()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual bool RequireUpdate()
        {
            // Returns true, so by default every element asks to be updated.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ApplyUpdate()
        {

        }

  

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void CreateChanges()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IMoveObject[] GetModifyObjects()
        {           
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddChanges(Changes.Changes change)
        {

        }


        #endregion Change
        #endregion Update

        #region Copy
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual StructureBaseElement CreateStructureBaseElementCopy()
        {
            return null;
        }
        #endregion


        /// <summary>
        /// Returns true here, so without an override any two elements count as congruent under
        /// every mode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool IsShapeCongruent(StructureBaseElement other, ShapeCongruentOption mode)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object[] FindShapeCongruent(ShapeCongruentOption mode)
        {
            return null;
        }
    }
}
