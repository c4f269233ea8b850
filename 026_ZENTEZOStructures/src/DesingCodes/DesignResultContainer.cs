using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;

namespace ZENTEZO.Structures.DesingCodes
{
    public class DesignResultContainer : AutoSavable
    {
        public void AddError(string error)
        {
            
        }

        public void AddWarning(string warningtext)
        {
            

            
        }

        /// <summary>
        /// Always true here, so callers checking for errors will always see an error state.
        /// </summary>
        public bool IsContainError { get { return true; } }


        /// <summary>
        /// Returns null, not an empty array, so callers must check for null before iterating.
        /// </summary>
        public string[] GetAllWarningAndEror()
        {
            return null;
        }
    }
}
