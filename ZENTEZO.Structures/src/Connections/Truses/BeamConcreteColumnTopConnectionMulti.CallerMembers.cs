namespace ZENTEZO.Structures.Connections.Truses
{
    // Values the callers of BeamConcreteColumnTopConnectionMulti set and read under these names.
    public partial class BeamConcreteColumnTopConnectionMulti
    {
        public int PlateThkInDim { get; set; }

        public double PlateWidthInDim { get; set; }
    }
}
