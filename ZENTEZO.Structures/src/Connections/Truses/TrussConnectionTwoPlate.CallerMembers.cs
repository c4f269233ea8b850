namespace ZENTEZO.Structures.Connections.Truses
{
    // Values the callers of TrussConnectionTwoPlate set and read under these names.
    public partial class TrussConnectionTwoPlate
    {
        public ZENTEZOColumnConnectionTypesEnum Connectiontype { get; set; }
    }
}
