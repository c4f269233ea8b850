/*
 * Abstract level for loads that act on nodes; it only passes the load case and add type down to
 * its base.
 */
using ZENTEZO.FiniteElements.Loads.LoadCases;

namespace ZENTEZO.FiniteElements.Loads.NodeLoads
{
    /// <summary>
    /// Düğüm noktalarına etkiyen yükleri içermektedir
    /// Nokta yük 
    /// </summary>
    public abstract class NodeLoad : LoadTek
    {

        internal NodeLoad() { }

        public NodeLoad(LoadCaseStatic pattern, LoadAddType addtype)
            :base(pattern, addtype)
        {
          
        }

        

        /// <summary>
        /// Node load kinds that can be copied override this, as the point load does.
        /// </summary>
        public override Load CreateCopy(double scale)
        {
            return null;
        }

        
    }

}
