/*
 * Supplies SavaableSurrogate.Instance as the serialization surrogate for Savable and every
 * subclass of it, and null for any other type. It keeps no chain: ChainSelector ignores its
 * argument, GetNextSelector gives null, and it reports itself as the selector.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace ZENTEZO.Serialization
{
    public class SurragateSelector : ISurrogateSelector
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChainSelector(ISurrogateSelector selector)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ISurrogateSelector GetNextSelector()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ISerializationSurrogate GetSurrogate(Type type, StreamingContext context, out ISurrogateSelector selector)
        {       
           selector = this;
            if (typeof(Savable) == type || type.IsSubclassOf(typeof(Savable)))
            {
                return SavaableSurrogate.Instance;
            }
                return null;
         
        }
    }
   
  

}
