using ZENTEZO.FiniteElements.Loads.LoadCases;

namespace ZENTEZO.FiniteElements.Loads
{
    /// <summary>
    /// atullanan yüke direk bağlı yüklerin class
    /// 
    /// </summary>
    public abstract class LoadTek : Load
    {
        /// <summary>
        /// Internal so that only this assembly can create a load with no load case.
        /// </summary>
        internal LoadTek() { }

   

        /// <summary>
        /// Passes the load case and add type straight to Load.
        /// </summary>
        public LoadTek(LoadCaseStatic pattern, LoadAddType addtype)
            : base(pattern, addtype)
        { }
    }
}
