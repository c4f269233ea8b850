/*
 * Gives ConnectionColumnToBeamMid2 settable art, connector and rule properties, plus a column
 * stiffener creator built on first use.
 */
namespace ZENTEZO.Structures.Connections.ColumnBeam
{
    public abstract partial class ConnectionColumnToBeamMid2
    {
        public ConnectionArt ConnectionArt { get; set; }

        public FrameConnector Connector { get; set; }

        public ConnectionRule ConnectionRule { get; set; }

        /// <summary>
        /// Makes the connection's column stiffeners.
        /// </summary>
        public ColumnStiffenerCreator Stiffeners => stiffeners ?? (stiffeners = new ColumnStiffenerCreator(this));
        /// <summary>
        /// Stays null until Stiffeners is first read, then holds the one creator that every later
        /// read returns.
        /// </summary>
        private ColumnStiffenerCreator stiffeners;
    }
}
