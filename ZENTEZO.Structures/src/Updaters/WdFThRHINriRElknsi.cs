/*
 * Holds two update types. UpdateGroup reports that it depends on any other group. ConcreteUpdater
 * takes any number of objects and offers one Update call with a flag for graphics, and its private
 * beam and foundation updates take the same flag.
 */
namespace ZENTEZO.Structures.Updaters
{
    public class UpdateGroup
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool IsDependedOther(UpdateGroup other)
        {
            // Answers true for any other group, including null or the same group.
            return true;
        }
    }

    public class ConcreteUpdater
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ConcreteUpdater(params object[] objects)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Update(bool updategraphics)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void updatetiebeam_foundation(bool upategraphic)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void updateconcretebeam_column(bool upategraphic)
        {
        }
    }
}
