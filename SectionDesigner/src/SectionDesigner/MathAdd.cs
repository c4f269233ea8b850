using System;

namespace SectionDesigner
{
    /// <summary>
    /// Angle conversion the section edge code uses.
    /// </summary>
    public static class MathAdd
    {
        /// <summary>
        /// Degrees to radians.
        /// </summary>
        public static double ToRadiant(double degree)
        {
            return degree * Math.PI / 180.0;
        }
    }
}
