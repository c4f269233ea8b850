namespace ZENTEZO.Structures.Connections.Truses
{
    // Values the callers of TrussColumnTwoTopConnectionPipe set and read under these names.
    public partial class TrussColumnTwoTopConnectionPipe
    {
        public ZENTEZOColumnConnectionTypesEnum Connectiontype { get; set; }
    }
}
