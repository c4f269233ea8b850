/*
 * MacroPropertyLength is a concrete macro property whose members return fixed results as written.
 * Value reads null and ignores writes, Update does nothing, GetUpdateobjects returns null, and
 * IsDependedProperty reports true for any property.
 */
using System;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Usermakros
{
    [Serializable]
    public class MacroPropertyLength : MacropropertyBase
    {
        #region Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override Object[] GetUpdateobjects()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Update()
        {

        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsDependedProperty(MacropropertyBase property)
        {
            // Returns true even for null or for this same instance, so every property counts as a
            // dependency of this one.
            return true;
        }

        #endregion Methods

        #region Constructor
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MacroPropertyLength()
        {

        }

        #endregion Constructor
    }
}
