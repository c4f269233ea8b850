using ZENTEZO.FiniteElements.Solvers;
using System.Numerics;

namespace ZENTEZO.FiniteElements.Loads.LoadCases
{
    /// <summary>
    /// Static Statik tipinde bir yükdurumu
    /// </summary>
    public partial class LoadCaseWind : LoadCaseStatic
    {

        /// <summary>
        /// True ise rüzgar hesabını eurocode'dan yapar,false ise oluşturulan input yüklerini kullanır
        /// </summary>
        public bool useeurocode;

        float hr;
    }
}
