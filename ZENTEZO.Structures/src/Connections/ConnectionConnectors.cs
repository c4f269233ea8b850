using ZENTEZO.Structures.Connections.ConnectionParts;

namespace ZENTEZO.Structures.Connections
{
    // The elements a connection keeps for its named parts, from which it takes them when it is
    // built again (a connection read from a file, or copied, sets them).
    public abstract partial class Connection
    {
        public ConnectionConnectors OwnerConnection { get; } = new ConnectionConnectors();

        /// <summary>
        /// Takes the part kept for it (else the one it already has, else a new one) and adds it
        /// to the connection.
        /// </summary>
        protected void SetPart<T>(ref T part, T data) where T : ConnectionElement, new()
        {
            part = data ?? part ?? new T();
            Parts.Add(part);
        }
    }

    /// <summary>
    /// The named parts of the angle connections: the angles and the bolt groups of each side.
    /// </summary>
    public class ConnectionConnectors
    {
        public ConnectorSlot AngelLeft { get; } = new ConnectorSlot();
        public ConnectorSlot AngelRight { get; } = new ConnectorSlot();
        public ConnectorSlot AngelLeft1 { get; } = new ConnectorSlot();
        public ConnectorSlot AngelRight1 { get; } = new ConnectorSlot();
        public ConnectorSlot AngelLeft2 { get; } = new ConnectorSlot();
        public ConnectorSlot AngelRight2 { get; } = new ConnectorSlot();
        public ConnectorSlot Baglanti_mod { get; } = new ConnectorSlot();
        public ConnectorSlot Baglanti_mod1 { get; } = new ConnectorSlot();
        public ConnectorSlot Baglanti_mod2 { get; } = new ConnectorSlot();
        public ConnectorSlot Baglanti_Sag { get; } = new ConnectorSlot();
        public ConnectorSlot BoltWeb { get; } = new ConnectorSlot();
        public ConnectorSlot BoltWeb1 { get; } = new ConnectorSlot();
        public ConnectorSlot BoltWeb2 { get; } = new ConnectorSlot();
    }

    public class ConnectorSlot
    {
        public ConnectionElement ConnectorData { get; set; }
    }
}
