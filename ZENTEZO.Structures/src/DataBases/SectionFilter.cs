/*
 * An auto-savable filter over analysis sections and section groups that the program can test,
 * copy, clear and feed with sections or section infos. As the bodies stand, IsVisibleSection and
 * IsVisibleSectionGroup return true for any argument, so every section and group passes.
 * CreateCopy returns null, and the clear, default, add, remove and group-visibility methods leave
 * the object unchanged.
 */
using CoreApi.AutoSaving;
using SectionDesigner;

namespace ZENTEZO.Structures.DataBases
{
    public partial class SectionFilter : AutoSavable
    {
        public SectionFilter()
        {

           
        }

        public SectionFilter CreateCopy()
        {
            
            return null;
        }

        public void ClearAll()
        {
            
            

            
        }

        public void SetSettingOtherFilter(SectionFilter otherfilter)
        {
           
        }


        public void SetDefault()
        {

            
        }
        public bool IsVisibleSection(AnalysisSection section)
        {
           
            return true;
        }

        public bool IsVisibleSectionGroup(SectionGroup group)
        {
           
            return true;
        }

        public void RemoveSection(AnalysisSection section)
        {
           

            
        }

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
    }
}
