using CoreApi.Design.SectionClass;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using SectionDesigner.Design;
using SectionDesigner;

namespace ZENTEZO.Structures.FrameSections.SectionClassifiers
{
    public static partial class SectionClassifier
    {
        #region Deprem Yönetmeliği Kesiti Kontrol

        /// <summary>
        /// Kesit bilgisi üzerinden Deprem Yönetmeliği kesit sınıfını hesaplar.
        /// </summary>
        /// <param name="section">Kesit</param>
        /// <param name="frame">Çubuk</param>
        /// <param name="yükleme">Yük durumu</param>
        public static EarthquakeSectionClass CalculateEarthquakeSectionType(GeometricSection section, Frame frame, LoadCase yükleme)
        {
  

            return null;
        }

        #endregion Deprem Yönetmeliği Kesiti Kontrol

        #region Avrupa Sınıflandırması

        public static SectionClassEc3 CalculateEc3SectionType(
            GeometricSection GeometricSection, FrameMaterial material, double? Ned)
        {
            // EN 1993-1-1 Table 5.2: the worst class of the section's compressed parts, ϵ = √(235 / fy),
            // the section in mm (the catalogue's). The axial stress of Ned (compression negative,
            // N on mm²) is taken compressive positive; the bending stress puts the compressed edge
            // at yield.
            double fy = material.GetSteelAkmaGerilmesi(GeometricSection.GetMaxThicknes() / 1000);
            double eps = System.Math.Sqrt(235 / fy);
            double N = System.Math.Min(fy, System.Math.Max(0, -(Ned ?? 0) / GeometricSection.Area));
            var sectionclass = SectionClassEc3.Class1;
            foreach (var ctpair in GeometricSection.GetEc3_ctpairs() ?? new Ec3_ctpair[0])
            {
                var partclass = TestPolyClassByExtremPoint(fy, ctpair, N, fy - N, eps);
                if (partclass > sectionclass)
                    sectionclass = partclass;
            }
            return sectionclass;
        }

        private static double StressCalculator_σ(double StressSignResource, double Wi, double Wj, double Ai, double Aj, double N, double M, double plasticCoef)
        {
       
            return 0;
        }

        private static double StressCalculator_τ(double StressSignResource, double Wi, double Wj, double Ai, double Aj, double N, double M, double plasticCoef)
        {
       
            return 0;
        }

        /// <summary>
        /// The class of one part from the stresses at its extreme points, N + M at the compressed
        /// one and N - M at the other (StressSignResource is fy): an outstand in compression by
        /// 9ϵ, 10ϵ, 14ϵ; an inner part by the compressed share α of its plastic stress
        /// distribution, α = (1 + N / fy) / 2, and for class 3 by ψ = (N - M) / (N + M).
        /// </summary>
        private static SectionClassEc3 TestPolyClassByExtremPoint(double StressSignResource, Ec3_ctpair ctpair, double N, double M, double eps)
        {
            double ct = ctpair.Outstand / ctpair.Thickness;
            if (ctpair.PairType == Ec3pairthicknesstype.Side)
                return ct <= 9 * eps ? SectionClassEc3.Class1 : ct <= 10 * eps ? SectionClassEc3.Class2 : ct <= 14 * eps ? SectionClassEc3.Class3 : SectionClassEc3.Class4;
            double α = (1 + N / StressSignResource) / 2, ψ = (N - M) / (N + M);
            if (ct <= (α > 0.5 ? 396 * eps / (13 * α - 1) : 36 * eps / α))
                return SectionClassEc3.Class1;
            if (ct <= (α > 0.5 ? 456 * eps / (13 * α - 1) : 41.5 * eps / α))
                return SectionClassEc3.Class2;
            if (ct <= (ψ > -1 ? 42 * eps / (0.67 + 0.33 * ψ) : 62 * eps * (1 - ψ) * System.Math.Sqrt(-ψ)))
                return SectionClassEc3.Class3;
            return SectionClassEc3.Class4;
        }

        #endregion Avrupa Sınıflandırması
    }

    /// <summary>
    /// A section's class by the Turkish earthquake code (Deprem Yönetmeliği), as
    /// CalculateEarthquakeSectionType gives it.
    /// </summary>
    public class EarthquakeSectionClass
    {
    }
}
