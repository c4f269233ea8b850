namespace ZENTEZO.Structures.Connections.Connectors.AnchorBolts.AnchorShapes
{
    public abstract partial class AnchorShapeBase
    {
        /// <summary>
        /// Sizes of the anchor's bolt (nut, washer) for its diameter D.
        /// </summary>
        AnchorBoltSize boltSize => new AnchorBoltSize(D);

        /// <summary>
        /// The threaded top of the anchor: its length and thread length (the anchor's L and
        /// MinBoltOfsetLength).
        /// </summary>
        AnchorTopBolt topBolt => new AnchorTopBolt(L, MinBoltOfsetLength);
    }

    /// <summary>
    /// Nut and washer sizes of a metric bolt by its diameter d (ISO proportions): nut height K =
    /// 0.8d, across corners e = 1.8d, washer thickness th = 0.15d.
    /// </summary>
    public class AnchorBoltSize
    {
        public AnchorBoltSize(double diameter)
        {
            Diameter = diameter;
        }

        public bool IsValid => Diameter > 0;

        public double Diameter { get; }

        public double K => 0.8 * Diameter;

        public double e => 1.8 * Diameter;

        public double th => 0.15 * Diameter;

        public string Name => "M" + Diameter;
    }

    /// <summary>
    /// The threaded top part of an anchor.
    /// </summary>
    public class AnchorTopBolt
    {
        public AnchorTopBolt(float length, float threadlength)
        {
            Length = length;
            Threadlenght = threadlength;
        }

        public bool IsValid => Length > 0;

        public float Length { get; }

        public float Threadlenght { get; }
    }
}
