/*
 * Holds the edge pieces computed for one parent object. CreateCopy builds a new group with a new
 * list of each edge's own CreateCopy; Results must not be null.
 */
using System.Linq;
using System.Collections.Generic;
using CadDrawing.EdgeResults;
using System.Runtime.CompilerServices;

namespace CadDrawing.HiddenLines
{
    public class EdgeResultsGroup
    {
        public List<Edge> Results;
        public object ParentObject;
        internal bool isadded;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EdgeResultsGroup CreateCopy()
        {
            return new EdgeResultsGroup { ParentObject = ParentObject, Results = Results.Select(e => e.CreateCopy()).ToList(), isadded = isadded };
        }
    }
}
