/*
 * Supplies every load with default global-load hooks: CalculateLoadGlobal returns null,
 * CalculateLoadGlobalAndInsertGlobal adds nothing to the passed global array, and GetLoadInfoText
 * returns null. A load type therefore yields a vector, an insertion or a text only where it
 * overrides them. The load pattern and add type are kept in private fields of this part of the
 * class.
 */
using MathNet.Numerics.LinearAlgebra.Double;
using MathNet.Numerics.Integration;
using MathNet.Numerics.LinearAlgebra;




using ZENTEZO.FiniteElements;
using ZENTEZO.Numerics.LinearAlgebra;
using Vector = ZENTEZO.Numerics.LinearAlgebra.Vector;
using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Results;
using CoreApi;
using ZENTEZO.FiniteElements.Solvers;
using MathNet.Numerics;

namespace ZENTEZO.FiniteElements.Loads
{
    public abstract partial class Load : AutoSavable
    {
        internal bool IsInternalLoad = false;
        LoadCaseStatic loadPattern;

      

        LoadAddType loadAddType;
        
        internal virtual Vector CalculateLoadGlobal(object parantobject, LoadCaseBase stateparent)
        {
            return null;
        }
        internal virtual void CalculateLoadGlobalAndInsertGlobal(object parantobject, LoadCaseBase state, double[] globalload)
        {
        }
       

        public virtual string GetLoadInfoText()
        {
            return null;
        }
    }

}
