namespace ZENTEZO.Structures.Connections.Truses
{
    // Values the callers of BeamCutConcreteColumnTopConnection set and read under these names.
    public partial class BeamCutConcreteColumnTopConnection
    {
        public int PlateThkInDim { get; set; }

        public int PlateWidthInDim { get; set; }
    }
}
