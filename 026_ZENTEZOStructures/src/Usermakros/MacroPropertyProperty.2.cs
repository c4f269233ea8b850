using System;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Usermakros
{
    /// <summary>
    /// Parameter that binds a named property of a set of objects, optionally through an expression.
    /// </summary>
    [Serializable]
    public class MacroPropertyProperty : MacropropertyBase
    {
        #region Properties
        private Object[] propertyObjects;

        public object[] PropertyObjects { [MethodImpl(MethodImplOptions.NoInlining)] get => null; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        /// <summary>
        /// Starts empty rather than null so a new instance has a defined name before one is set.
        /// </summary>
        private String propertyName = "";

        public String PropertyName { [MethodImpl(MethodImplOptions.NoInlining)] get => null; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        private String description = "";
        /// <summary>
        /// The backing field for this property is named description.
        /// </summary>
        public String Açıklama { [MethodImpl(MethodImplOptions.NoInlining)] get => null; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        /// <summary>
        /// Internal field that the public Expression property wraps; the Expression property's
        /// getter returns null by default.
        /// </summary>
        internal String expression;
        public String Expression { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        public override object Value { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        #endregion
        #region Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override object[] GetUpdateobjects()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Update()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsDependedProperty(MacropropertyBase property)
        {
            // Returns true for every argument, so any parameter is treated as a dependency.
            return true;
        }

        #endregion

        #region Constructor
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MacroPropertyProperty()
        {

        }

        #endregion
    }
}
