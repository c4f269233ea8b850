using System;
using ZENTEZO.Graphics;

namespace ZENTEZO.FiniteElements.Loads
{
    /// <summary>
    /// Helpers for load directions.
    /// </summary>
    public static class LoadDirectionHelper
    {
        /// <summary>
        /// True for the directions given in the element's local axes.
        /// </summary>
        public static bool IsLocalDirection(YayılıLoadDirection direction)
        {
            return direction == YayılıLoadDirection.Local1 || direction == YayılıLoadDirection.Local2 || direction == YayılıLoadDirection.Local3;
        }

        /// <summary>
        /// The global direction the vector runs most along: X, Y or Z by its largest component.
        /// </summary>
        public static YayılıLoadDirection FromDirectionVector(Vector3d direction)
        {
            double x = Math.Abs(direction.x), y = Math.Abs(direction.y), z = Math.Abs(direction.z);
            if (x >= y && x >= z)
                return YayılıLoadDirection.X;
            return y >= z ? YayılıLoadDirection.Y : YayılıLoadDirection.Z;
        }
    }
}
