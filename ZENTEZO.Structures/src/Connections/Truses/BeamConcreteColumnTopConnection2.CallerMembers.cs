namespace ZENTEZO.Structures.Connections.Truses
{
    // Values the callers of BeamConcreteColumnTopConnection2 set and read under these names.
    public partial class BeamConcreteColumnTopConnection2
    {
        public int PlateThkInDim { get; set; }

        public double PlateWidthInDim { get; set; }
    }
}
