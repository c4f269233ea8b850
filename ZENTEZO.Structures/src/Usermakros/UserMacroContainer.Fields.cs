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
    public abstract partial class UserMacroContainer : AutoSavable
    {

        #region Properties

        /// <summary>
        /// Nullable so that no colour set can be told apart from any actual colour.
        /// </summary>
        /// <summary>
        /// The container's colour (a System.Windows.Media.Color?), held as object so the class
        /// also loads where WPF is absent.
        /// </summary>
        private object objectColor;


        public System.Windows.Media.Color? ObjectColor { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        /// <summary>
        /// Initialised here so a new container starts with an empty list, never null.
        /// </summary>
        private List<MacropropertyBase> userparameters = new List<MacropropertyBase>();

        #endregion

        #region Methods

        /// <summary>
        /// Serialized like the other fields.
        /// </summary>
        private bool inside;

        #endregion
        #region Constructor
        #endregion
    }
}
