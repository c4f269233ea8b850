/*
 * Declares a serializable analysis case whose Type always reports SoilSpr and which lists no
 * dependencies.
 */
using System;
using Genel;

namespace SonluEleman
{
    [Serializable]
    public class AnalSoilSpring : AnalCase
    {
        public ILoadOut AnalIn;
        internal double[] LoadMat;
        public int MaxAdim;
        public override Types Type
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return Types.SoilSpr; }
        }
        /// <summary>
        /// DependsOn returns null rather than an empty array, so callers must handle null.
        /// </summary>
        public override INamed[] DependsOn
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            { return null; }
        }
        /// <summary>
        /// The constructor assigns neither argument, so AnalIn, LoadMat and MaxAdim start as null,
        /// null and 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AnalSoilSpring(string Name, ILoadOut AnalIn)
        { }
    }
}
