using CoreApi.AutoSaving;
using System.Collections.Generic;
using SectionDesigner;

namespace ZENTEZO.Structures.DataBases
{
    /// <summary>
    /// Kesit database filtresi
    /// </summary>
    public class SectionFilter : AutoSavable
    {
        #region Fields
        internal List<SectionInfo> avaiblesections;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Kesit database filtresi
        /// </summary>
        public SectionFilter()
        {
       
        }

        #endregion Constructors

        #region Methods

        public SectionFilter CreateCopy()
        {
            return null;
        }

        public void ClearAll()
        {

        }

        /// <summary>
        /// Filtrenin ayarlarını diğer filtrenin ayarlarlarına göre ayarlar
        /// </summary>
        /// <param name="otherfilter">Ayarları bu filtredeki ayarlar ilinden alınacak filtre</param>
        public void SetSettingOtherFilter(SectionFilter otherfilter)
        {

        }


        /// <summary>
        /// Tüm filtrelerin değerini görülebilir olarak ifade eder.
        /// </summary>
        public void SetDefault()
        {
   
        }

        #endregion Methods

        #region Methods


        /// <summary>
        /// Veritabanından gelen kesit sınıfı kesit filtrelerine göre görünüp görünmeyeceğini kontrol eder.
        /// </summary>
        /// <param name="section">Kesit</param>
        /// <returns>Görünecekse true aksi halde false</returns>
        public bool IsVisibleSection(AnalysisSection section)
        {
       

            return true;
        }

        /// <summary>
        /// Veritabanından gelen kesit grubu sınıfı kesit grubu filtrelerine göre görünüp görünmeyeceğini kontrol eder.
        /// </summary>
        /// <param name="group">Kesit grubu</param>
        /// <returns>Görünecekse true aksi halde false</returns>
        public bool IsVisibleSectionGroup(SectionGroup group)
        {
    

            return true;
        }

        public void RemoveSection(AnalysisSection section)
        {
      
        }

        /// <summary>
        /// Both AddSection overloads default controlsame to true, so leaving it out gives the same
        /// setting for one section or an array.
        /// </summary>
        public void AddSection(AnalysisSection[] section, bool controlsame = true)
        {
         
        }

        public void AddSection(AnalysisSection section, bool controlsame = true)
        {
  
        }

        public void AddSectionInfo(SectionInfo inf)
        {
  
        }


        public void SetGroupVisible(SectionGroup group, AnalysisSection[] visiblesections)
        {
           
        }



        #endregion Methods
    }
}
