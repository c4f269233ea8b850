namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    // Values the callers of CutBaseConcreteHole set and read under these names.
    public partial class CutBaseConcreteHole
    {
        public int Radius { get; set; }
    }
}
