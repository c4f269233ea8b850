/*
 * A method-only attribute that takes an IL text string. It may appear at most once per method and
 * is not inherited by overrides.
 */
using System;

namespace ZENTEZO.Graphics.Drawing
{
    /// <summary>
    /// AllowMultiple = false makes the compiler reject a second use on the same method.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
    public sealed class IlasmAttribute : Attribute
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IlasmAttribute(string msil)
        {
           
        }
    }
}
