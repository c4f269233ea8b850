using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using SectionDesigner;

// Members of SectionClassifier that nothing calls, written against an API no part holds (an
// earthquake code's section class, EarthquakeSectionClass): left out of the build
// (ZENTEZO.Structures.csproj); moved here unchanged from SectionClassifier.cs.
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
    }
}
