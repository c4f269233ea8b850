using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements.Loads.LoadCases
{
    /// <summary>
    /// Burkulma analizi json ayarları
    /// </summary>
    public class LoadCaseBuckling : LoadCaseBase
    {
        /// <summary>
        /// Burkulma analizi json ayarları
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public LoadCaseBuckling()
        {
        }

        /// <summary>
        /// Burkulma için test edilecek yükleme
        /// </summary>
        public LoadCombination Combination
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
get;
            [MethodImpl(MethodImplOptions.NoInlining)]
set;
        }

        /// <summary>
        /// Burkulma yükleme sonuçları
        /// </summary>
        public BucklingCaseResult[] Results
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
get;
            [MethodImpl(MethodImplOptions.NoInlining)]
set;
        }

        /// <summary>
        /// Burkulma yükleme adı
        /// </summary>
        public override string Name
        {
            // This auto-property override lets the name be set, unlike the base class, whose
            // setter throws.
            [MethodImpl(MethodImplOptions.NoInlining)]
get;
            [MethodImpl(MethodImplOptions.NoInlining)]
set;
        }

        /// <summary>
        /// Paired with the GetMultiResults override below, which does not throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public override bool IsMultiResultContainer()
        {
            return true;
        }

        /// <summary>
        /// Returns the stored array itself, which may be null. Through array covariance, writing
        /// anything but a BucklingCaseResult into the returned array throws
        /// ArrayTypeMismatchException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public override LoadCase[] GetMultiResults()
        {
            return Results;
        }
    }
}
