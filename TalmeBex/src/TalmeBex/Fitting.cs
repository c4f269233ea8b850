/*
 * A fitting on its Parent part, set by an origin and X and Y axis points.
 */
using Saver;
using System.Runtime.CompilerServices;

namespace TalmeBex
{
    public class Fitting : SaveObjeBase
    {
        public Points3d Origin;
        public Points3d AxisX;
        public Points3d AxisY;
        public PartData Parent;
    }
}
