/*
 * A shear wall part defined by a start point and an end point.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;

namespace TalmeBex
{
    public class ShearWallPart : PartData
    {
        public Points3d StartPoint;
        public Points3d EndPoint;
    }
}
