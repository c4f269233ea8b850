namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    /// <summary>
    /// Values of FrameCheckOption as the code names them.
    /// </summary>
    public enum FrameCheckOption
    {
        StartNodeCheck,
        EndNodeCheck,
    }
}

namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    /// <summary>
    /// A member of a connection found meeting it at one of its ends.
    /// </summary>
    public class FrameCheckInfo
    {
        public FrameCheckInfo(StructureElements.StructureElement member)
        {
            mainstart = member;
        }

        public StructureElements.StructureElement mainstart;
    }
}
