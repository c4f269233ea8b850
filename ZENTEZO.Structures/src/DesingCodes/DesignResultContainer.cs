/*
 * Auto-saved container with an entry point for warning texts and a query for all warnings and
 * errors. The query returns null, so callers must allow for a null array.
 */
using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;

namespace ZENTEZO.Structures.DesingCodes
{
    public partial class DesignResultContainer : AutoSavable
    {

        public void AddWarning(string warningtext)
        {
            

            
        }


        public string[] GetAllWarningAndEror()
        {
            return null;
        }
    }
}
