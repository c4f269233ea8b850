using System.Collections.Generic;

namespace ZENTEZO.FiniteElements
{
    public partial class LoadManager
    {
        /// <summary>
        /// The load generators registered with the model (code-generated loads such as crane
        /// loads), kept so that the analysis can ask them for their loads.
        /// </summary>
        public List<object> FiniteElementLoads = new List<object>();
    }
}
