namespace ZENTEZO.Structures.Connections
{
    /// <summary>
    /// What DetailBase.FindNodeLocation reports for a frame of the connection; the connections in
    /// the code report none (null).
    /// </summary>
    public class NodeLocation
    {
    }
}
