using ZENTEZO.FiniteElements;
using System.Collections.Generic;

namespace ZENTEZO.Structures.Errors.ErrorFinder
{
    /// <summary>
    /// Finite-element checker, found by ErrorManager's reflection scan like every other concrete
    /// finder.
    /// </summary>
    public class FeError : ErrorFinderBase
    {
        List<ErrorWarnigBase> resultsall;
        /// <summary>
        /// Object used to guard shared state such as the result list.
        /// </summary>
        object lockobject;
        public override ErrorWarnigBase[] Analysis()
        {
            return null;
        }

        void femodelerror()
        {
        }

        void hiçbiryerebağlıolmayanfe()
        {
        }

        void stifneserror()
        {
        }

        void shellmesherror()
        {
        }

        void framefeerror()
        {
        }

        void uo(FiniteElement item)
        {
        }


    }
}
