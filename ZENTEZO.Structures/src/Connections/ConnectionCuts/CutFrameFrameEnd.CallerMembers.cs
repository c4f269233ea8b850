namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    // Values the callers of CutFrameFrameEnd set and read under these names.
    public partial class CutFrameFrameEnd
    {
        public int Proritize { get; set; }
    }
}
