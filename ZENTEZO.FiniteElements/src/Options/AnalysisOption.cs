/*
 * AnalysisOption holds analysis settings as auto-saved properties, with no logic of its own.
 */
using CoreApi.AutoSaving;
using System.Runtime.CompilerServices;
using CoreApi.Attributes;


namespace ZENTEZO.FiniteElements.Options
{
    public partial class AnalysisOption : AutoSavable
    {
       [MethodImpl(MethodImplOptions.NoInlining)]
        public AnalysisOption() { }
        /// <summary>
        /// Referans alınan değer
        /// </summary>
        public float Pk0 { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// Rüzgarın olduğu patternlerin belirlendiği parametre
        /// </summary>
        public double[] WindLoadHeight { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// WindLoadHeight and WindLoads start as null until they are set.
        /// </summary>
        public double[] WindLoads { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// Both DeltaT values start at 0.005 unless a caller sets them.
        /// </summary>
        public float DeltaTPos { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; } = 0.005f;
        public float DeltaTNeg { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; } = 0.005f;
    }
}
