using CoreApi.Design.SectionClass;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using SectionDesigner.Design;
using SectionDesigner;

namespace ZENTEZO.Structures.FrameSections.SectionClassifiers
{
    public static class SectionClassifier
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
   
            return default;
        }

        private static double StressCalculator_σ(double StressSignResource, double Wi, double Wj, double Ai, double Aj, double N, double M, double plasticCoef)
        {
       
            return 0;
        }

        private static double StressCalculator_τ(double StressSignResource, double Wi, double Wj, double Ai, double Aj, double N, double M, double plasticCoef)
        {
       
            return 0;
        }

        private static SectionClassEc3 TestPolyClassByExtremPoint(double StressSignResource, Ec3_ctpair ctpair, double N, double M, double eps)
        {
     

            return default;
        }

        #endregion Avrupa Sınıflandırması
    }



}
