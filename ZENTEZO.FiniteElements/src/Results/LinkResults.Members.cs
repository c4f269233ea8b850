using System.Linq;
using ZENTEZO.FiniteElements.Loads.LoadCases;

namespace ZENTEZO.FiniteElements.Results
{
    public partial class LinkResults
    {
        /// <summary>
        /// Builds the results of the given links for the load case.
        /// </summary>
        public static LinkResults[] CreateResults(LoadCase loadcase, LinkFE[] links, bool usestagedanalysis = true)
        {
            return links.Select(x => new LinkResults(x)).ToArray();
        }
    }
}
