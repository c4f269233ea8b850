namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    // Values the callers of BoltConnector set and read under these names.
    public partial class BoltConnector
    {
        public double As { get; set; }

        public double Diameter { get; set; }

        public double EffectiveDiameter { get; set; }

        public bool IsThreadinPlate { get; set; }

        public int ShearingPlates { get; set; }
    }
}
