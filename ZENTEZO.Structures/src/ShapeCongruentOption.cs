/*
 * Bundles two enum settings, a frame-cut mode and a group mode, into one option object that
 * callers build with or without arguments and then read or set through the FrameCutMode and
 * GroupMode properties.
 */
namespace ZENTEZO.Structures

{
    public partial class ShapeCongruentOption
    {
        /// <summary>
        /// Field initializers run before any constructor body, so both constructors begin with
        /// NoEdit and Group here.
        /// </summary>
        CongruentMode2 framecutmode=CongruentMode2.NoEdit;
        GroupMode groupmode=GroupMode.Group;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ShapeCongruentOption()
        {

        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ShapeCongruentOption(CongruentMode2 framecutoption, GroupMode groupopion)
        {

        }

        /// <summary>
        /// Determines frame cut mode.
        /// </summary>
        public CongruentMode2 FrameCutMode
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // default(CongruentMode2) is the enum value 0, whether or not a member is named
                // for it.
                return default(CongruentMode2);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        /// <summary>
        /// Determines group mode.
        /// </summary>
        public GroupMode GroupMode
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Likewise, default(GroupMode) is the enum value 0.
                return default(GroupMode);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
            }
        }
    }
}
