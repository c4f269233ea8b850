namespace ZENTEZO.Structures.Connections.BeamSplices
{
    // Values the callers of DoubleBeamColumnHaunchBase set and read under these names.
    public partial class DoubleBeamColumnHaunchBase
    {
        public string Name { get; set; }
    }
}
