namespace KesitHesap
{
    /// <summary>
    /// The data the member checks share for one map frame.
    /// </summary>
    public static class FrameCheck
    {
        /// <summary>
        /// The design combinations of a frame and their forces at its design points.
        /// </summary>
        internal class FrameTasarSabit
        {
            /// <summary>
            /// One combination's forces at a design point.
            /// </summary>
            internal class CombBil
            {
            }

            /// <summary>
            /// A design point of the frame with its combinations.
            /// </summary>
            internal class PointCmb
            {
            }
        }

        /// <summary>
        /// The section values a check works with.
        /// </summary>
        internal class CalcForSection
        {
        }
    }
}
