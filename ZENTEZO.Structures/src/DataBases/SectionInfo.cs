/*
 * An auto-savable record that names a section and its group through SectionName and
 * SectionGroupName. The constructor leaves both properties at their defaults, both IsEqualSection
 * overloads return true for any argument, and CreateCopy and ToString return null.
 */
using CoreApi.AutoSaving;
using SectionDesigner;

namespace ZENTEZO.Structures.DataBases
{
    public class SectionInfo : AutoSavable
    {

        public SectionInfo(string secname, string groupname)
        {


            

        }

        public bool IsEqualSection(AnalysisSection section)
        {

            return true;
        }

        public bool IsEqualSection(SectionInfo sectioninfo)
        {
           

            return true;
        }

        public string SectionName { get; set; }
        public string SectionGroupName { get; set; }

       

        public SectionInfo CreateCopy()
        {

            
            return null;
        }

        public override string ToString()
        {
                 
            return null;
        }
    }
}
