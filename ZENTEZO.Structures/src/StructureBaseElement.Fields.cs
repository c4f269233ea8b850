/*
 * Declares the serializable state of a structure element, which inherits user macro parameters
 * from UserMacroContainer. The state covers the owning Structure, an id, design numbers, used and
 * deleted flags, update bookkeeping and a list of changes. Fields marked NonSerialized are skipped
 * when the element is saved and come back as null or zero after loading.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Media;
using CoreApi;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Structures
{
    [Serializable]
    public abstract partial class StructureBaseElement : UserMacroContainer, IShapeCongruent, IStringInfoObject
    {
        #region BaseElementMetotlari

        public abstract void UpdateForUpdater();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual String GetGroupString()
        {
            // The base class reports no group by returning null, so callers must handle a null
            // result.
            return null;
        }

        #endregion BaseElementMetotlari
        #region Constructord
        #endregion

        private Structure structure;

        /// <summary>
        /// Because this field is NonSerialized, this tag, AppTag and UpdatePriority are null or
        /// zero after deserialization and must be set again.
        /// </summary>
        [NonSerialized]
        public object ElementTag;

        internal int id;

        [NonSerialized]
        public object AppTag;

        public int DesignNo;

        public int DesignNoCalrador;

        [NonSerialized]
        internal int UpdatePriority;

        internal bool IsAddedUpdateStackTree;

        public bool isused;
        public object GroupClassifyTag;
        public bool isdelete;
        
        #region Update
        /// <summary>
        /// Starts true so a newly constructed element counts as needing an update; since it is
        /// serialized, a restored element keeps its stored value instead.
        /// </summary>
        internal bool isupdaterequired = true;

        #region Change
        protected List<Changes.Changes> changes;

        /// <summary>
        /// The base body is empty, so calling it leaves the element and its changes list untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ApplyUpdate()
        {

        }

        #endregion Change
        #endregion Update
        #region Copy
        #endregion
    }
}
