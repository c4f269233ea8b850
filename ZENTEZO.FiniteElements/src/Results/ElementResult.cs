/*
 * An empty abstract base class that only subclasses, such as FrameResult, can construct.
 */
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements.Results
{
    public abstract class ElementResult
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ElementResult()
        {
        }
    }
}
