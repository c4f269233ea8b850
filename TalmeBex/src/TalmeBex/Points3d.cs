/*
 * A mutable 3D point. The empty constructor leaves X, Y and Z at 0.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;

namespace TalmeBex
{
    public class Points3d
    {
        public Points3d() { }
        public Points3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X;
        public double Y;
        public double Z;
    }
}
