/*
 * An exception that carries only a message, which is passed straight to System.Exception.
 */
using System;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements.Results
{
    public class MException : Exception
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MException(string Message) : base(Message)
        {

        }
    }
}
