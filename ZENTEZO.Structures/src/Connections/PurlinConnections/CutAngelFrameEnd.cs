using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.PurlinConnections
{
    /// <summary>
    /// End cut of a purlin at an angle, made by a purlin connection.
    /// </summary>
    public class CutAngelFrameEnd : CutFrameFrameEnd
    {
        public CutAngelFrameEnd(DetailBase connection, Frame frame, Point3d point, double angle, FrameEnds end)
            : base(connection, frame, point, angle, end)
        {
        }
    }
}
