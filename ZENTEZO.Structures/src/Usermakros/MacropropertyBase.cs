/*
 * Defines the auto-saving base for user macro properties. Each subclass supplies Value, Update,
 * GetUpdateobjects and IsDependedProperty. The base adds Container and Name, plus lookups for
 * affected objects and dependent properties. As written, these accessors and lookups return null
 * and their setters discard the input.
 */
using System;
using System.Runtime.CompilerServices;
using CoreApi.AutoSaving;

namespace ZENTEZO.Structures.Usermakros
{
    [Serializable]
    public abstract class MacropropertyBase : AutoSavable
    {
        #region Properties

        private UserMacroContainer container;
        /// <summary>
        /// The getter returns null whatever the private container field holds, and the setter does
        /// not store the value; Name behaves the same way.
        /// </summary>
        public UserMacroContainer Container { [MethodImpl(MethodImplOptions.NoInlining)] get => null; [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        private String name;
        public String Name { [MethodImpl(MethodImplOptions.NoInlining)] get => null; [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        public abstract Object Value { get; set; }

        #endregion

       
        #region Functions
        internal abstract Object[] GetUpdateobjects();

        public abstract void Update();

        public abstract bool IsDependedProperty(MacropropertyBase property);

        #endregion

        #region Method

        /// <summary>
        /// Returns null, so callers must check for null before iterating; the two dependency
        /// lookups below do the same.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Object[] GetEffectedObjects()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MacropropertyBase[] FindDependedThisProperty()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MacropropertyBase[] FindDependedProperty()
        {
            return null;
        }

        #endregion Method
        #region Constructor

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected MacropropertyBase()
        {

        }

        #endregion Constructor
    }
}
