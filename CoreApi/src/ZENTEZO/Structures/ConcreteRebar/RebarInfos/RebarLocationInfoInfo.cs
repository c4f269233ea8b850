namespace ZENTEZO.Structures.ConcreteRebar.RebarInfos
{
    using Graphics;

    /// <summary>
    /// Holds one bar's area and steel properties as public fields, so callers can read and set them
    /// directly.
    /// </summary>
    public class RebarLocationInfoInfo
    {
        /// <summary>
        /// d is the bar diameter; the bar yields at MaxEpsilon = Fy / E.
        /// </summary>
        public RebarLocationInfoInfo(double d, Vector2d loc, double E, double Fy)
        {
            Area = System.Math.PI * d * d / 4;
            Location = loc;
            this.E = E;
            this.Fy = Fy;
            MaxEpsilon = Fy / E;
        }

        public Vector2d Location;

        public double Area;
        public double Fy;
        public double E;
        public double MaxEpsilon;

        /// <summary>
        /// Expresses Location in the axes v1 and v2 (unit vectors): its components along each.
        /// </summary>
        public void TransformPos(Vector2d v1, Vector2d v2)
        {
            Location = new Vector2d(Vector2d.Dot(Location, v1), Vector2d.Dot(Location, v2));
        }
    }
}
