/*
 * Compares node links; Compare returns 0 for every pair, so all links rank as equal.
 */
using System.Collections.Generic;

namespace ZENTEZO.Structures.ElementConnectors
{
    public class NodeLinkComparision : Comparer<NodeLink>
    {
      
        public override int Compare(NodeLink x, NodeLink y)
        {
           
            return 0;
        }
    }
}
