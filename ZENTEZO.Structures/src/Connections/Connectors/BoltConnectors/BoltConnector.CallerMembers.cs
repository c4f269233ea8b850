namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    // Values the callers of BoltConnector set and read under these names.
    public partial class BoltConnector
    {
        public double As { get; set; }

        /// <summary>
        /// The bolts' diameter (mm): the one the connector lays its bolts out with.
        /// </summary>
        public double Diameter { get => BoltDiameter; set => BoltDiameter = (float)value; }

        public double EffectiveDiameter { get; set; }

        public bool IsThreadinPlate { get; set; }

        /// <summary>
        /// Shear planes each bolt crosses: one where it joins two plates.
        /// </summary>
        public int ShearingPlates { get; set; } = 1;
    }
}
