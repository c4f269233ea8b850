namespace ZENTEZO.Structures.Connections.ColumnBeam
{
    public abstract partial class ConnectionColumnToBeamMid2
    {
        public ConnectionArt ConnectionArt { get; set; }

        public FrameConnector Connector { get; set; }
    }
}
