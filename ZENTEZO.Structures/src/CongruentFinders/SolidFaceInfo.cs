using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.CongruentFinders
{
    /// <summary>
    /// One face of a part's solid as congruence compares it: its area and its outline's edge lengths.
    /// </summary>
    public class SolidFaceInfo
    {
        public double Area { get; set; }

        public double[] EdgeLengths { get; set; } = new double[0];

        /// <summary>
        /// Same area and the same edge lengths in turn, each within the distance tolerance.
        /// </summary>
        public bool IsSame(SolidFaceInfo other)
        {
            if (other == null || !helper.IssameDistance(Area, other.Area)) return false;
            if (EdgeLengths.Length != other.EdgeLengths.Length) return false;
            for (int i = 0; i < EdgeLengths.Length; i++)
            {
                if (!helper.IssameDistance(EdgeLengths[i], other.EdgeLengths[i])) return false;
            }
            return true;
        }
    }
}
