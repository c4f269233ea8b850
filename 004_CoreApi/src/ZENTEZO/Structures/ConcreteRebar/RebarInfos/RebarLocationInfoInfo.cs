namespace ZENTEZO.Structures.ConcreteRebar.RebarInfos
{
    using Graphics;

    /// <summary>
    /// Holds one bar's area and steel properties as public fields, so callers can read and set them
    /// directly.
    /// </summary>
    public class RebarLocationInfoInfo
    {
        public RebarLocationInfoInfo(double d, Vector2d loc, double E, double Fy)
        {
        }

        public double Area;
        public double Fy;
        public double E;
        public double MaxEpsilon;

        public void TransformPos(Vector2d v1, Vector2d v2)
        {
        }
    }
}
