using CoreApi.Settings;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Solvers;
using System.Dynamic;

namespace ZENTEZO.FiniteElements.Options
{
    /// <summary>
    /// Analysis settings that are saved through the auto-saving mechanism.
    /// </summary>
    public partial class AnalysisOption : CoreApi.AutoSaving.AutoSavable
    {
        #region Analiz Options
        //*******************************
        // Result Options
        //*******************************
        public ModalSolver ModalMethod;

        #endregion
    }
}
