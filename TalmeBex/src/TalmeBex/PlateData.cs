/*
 * A plate part whose shape is given by its PlatePoints array.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;

namespace TalmeBex
{
    public class PlateData:PartData
    {
        public Points3d[] PlatePoints;
    }
}
