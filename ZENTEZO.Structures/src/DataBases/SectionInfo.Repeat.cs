/*
 * Names one section in the section database by a section name and a section group name, with
 * equality checks against an AnalysisSection or another SectionInfo, a copy method and a text
 * form.
 */
using CoreApi.AutoSaving;
using SectionDesigner;

namespace ZENTEZO.Structures.DataBases
{
    /// <summary>
    /// Kesit database ismi bilgisi için kullanılır.
    /// Programda kesit database kullanımı için kesit grubu ismi ve kesit ismi yeterlidir.
    /// </summary>
    public class SectionInfo : AutoSavable
    {
        #region Fields

        private string _sectionname;
        private string _sectiongroupname;

        #endregion Fields

        #region Constructors

        public SectionInfo(string secname, string groupname)
        {
    
        }

        #endregion Constructors

        #region Methods
  

        public bool IsEqualSection(AnalysisSection section)
        {

            return true;
        }

        public bool IsEqualSection(SectionInfo sectioninfo)
        {

            return true;
        }

        #endregion Methods

        #region Properties

        public string SectionName
        {
            get 
            {
                return null;
 

            }
            set
            {
           
            }
        }

        public string SectionGroupName
        {
          get
            {
                return null;
            
            }
            set
            {
            
            }
        }

        public SectionInfo CreateCopy()
        {

            return null;
        }

        #endregion Properties

        #region Overridings
        public override string ToString()
        {
   
            return null;
        }

        #endregion Overridings
    }
}
