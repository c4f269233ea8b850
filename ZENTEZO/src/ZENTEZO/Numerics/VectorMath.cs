/*
 * Copies, subtracts and scales double arrays in place, writing each result into the target array
 * and returning nothing.
 */
using System;

namespace ZENTEZO.Numerics {
    /// <summary>In-place operations on double arrays.</summary>
    public static class VectorMath {
        /// <summary>
        /// Copies source.Length values, so target must be at least that long.
        /// </summary>
        public static void ArrayCopy(double[] source, double[] target) => Array.Copy(source, target, source.Length);

        /// <summary>target[i] -= values[i].</summary>
        public static void SubtractFromThis(double[] target, double[] values) {
            // Runs over target's length, so values must be at least as long.
            for (int i = 0; i < target.Length; i++) target[i] -= values[i];
        }

        /// <summary>target[i] *= factor.</summary>
        public static void MultiplyThis(double factor, double[] target) {
            for (int i = 0; i < target.Length; i++) target[i] *= factor;
        }
    }
}
