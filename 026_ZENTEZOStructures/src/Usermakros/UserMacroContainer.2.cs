using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using CoreApi.AutoSaving;

namespace ZENTEZO.Structures.Usermakros
{
    /// <summary>
    /// Shared base for anything that can own user parameters; StructureBaseElement builds on it.
    /// </summary>
    [Serializable]
    public abstract class UserMacroContainer : AutoSavable
    {

        #region Properties

        /// <summary>
        /// Nullable so that no colour set can be told apart from any actual colour.
        /// </summary>
        private System.Windows.Media.Color? objectColor;

        public System.Windows.Media.Color? ObjectColor { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        /// <summary>
        /// Initialised here so a new container starts with an empty list, never null.
        /// </summary>
        private List<MacropropertyBase> userparameters = new List<MacropropertyBase>();

        /// <summary>
        /// Exposed as an array so callers cannot add to the list directly; use AddUserParameter.
        /// </summary>
        public MacropropertyBase[] UserParameters { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }

        #endregion

        #region Methods

        /// <summary>
        /// Serialized like the other fields.
        /// </summary>
        private bool inside;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsSuitableName(MacropropertyBase parameter)
        {
            return true;
        }

        /// <summary>
        /// Takes params, so a call with no arguments passes an empty array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddUserParameter(params MacropropertyBase[] parameters)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveUserParameter(params MacropropertyBase[] parameters)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateUserParameter(MacropropertyBase mainproperty)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UserMacroContainer CreateContainerCopy()
        {
            return null;
        }

        #endregion

        #region Constructor
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected UserMacroContainer()
        {

        }
        #endregion
    }
}
