namespace ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners
{
    // Values the callers of WebPlate set and read under these names.
    public partial class WebPlate
    {
        public int AngelHolerInColumn { get; set; }
    }
}
