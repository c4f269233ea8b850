namespace ZENTEZO.Structures.Connections.Truses
{
    // Values the callers of TrussConnectionPipe2 set and read under these names.
    public partial class TrussConnectionPipe2
    {
        public ZENTEZOColumnConnectionTypesEnum Connectiontype { get; set; }

        public TypeOfWorkingShape ShapeType { get; set; }
    }
}
