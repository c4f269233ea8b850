using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Connections.PurlinConnections
{
    // Values the callers of PurlinDoubleConnectionBase set and read under these names.
    public partial class PurlinDoubleConnectionBase
    {
        /// <summary>
        /// Where the purlin ends on the main frame: the end of SubFrame1 nearer the main frame's axis.
        /// </summary>
        public Vector3d EndPoint => MainFrame.LengthTo(SubFrame1.EndPoint).Length <= MainFrame.LengthTo(SubFrame1.StartPoint).Length ? SubFrame1.EndPoint : SubFrame1.StartPoint;
    }
}
