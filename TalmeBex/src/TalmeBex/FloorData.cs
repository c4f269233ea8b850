/*
 * A floor part whose outline is given as an array of points.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;

namespace TalmeBex
{
    public class FloorData : PartData
    {
        public Points3d[] Points;
    }
}
