/*
 * Holds a macro property's target objects, property name, description and expression; the name and
 * description start empty, not null.
 */
using System;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Usermakros
{
    [Serializable]
    public partial class MacroPropertyProperty : MacropropertyBase
    {
        #region Properties
        private Object[] propertyObjects;

        private String propertyName = "";

        private String description = "";

        internal String expression;

        #endregion
        #region Methods
        #endregion
        #region Constructor

        #endregion
    }
}
