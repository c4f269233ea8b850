using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ColumnBeam
{
    public abstract partial class ConnectionColumnToBeamMid
    {
        public ConnectionArt ConnectionArt { get; set; }

        public ConnectionRule ConnectionRule { get; set; }

        public FrameConnector Connector { get; set; }

        /// <summary>
        /// Makes the connection's column stiffeners, and welds its parts.
        /// </summary>
        public ColumnStiffenerCreator Stiffeners => stiffeners ?? (stiffeners = new ColumnStiffenerCreator(this));
        private ColumnStiffenerCreator stiffeners;

        public ConnectionWelder Welder => welder ?? (welder = new ConnectionWelder(this));
        private ConnectionWelder welder;

        /// <summary>
        /// The frame whose section the connection's parts are made for (the beam), and whether
        /// they are mirrored about it.
        /// </summary>
        public Frame FrameArt => Beam;

        public bool IsMirrored { get; set; }

        /// <summary>
        /// True when a check of the connection failed when it was last built.
        /// </summary>
        public bool HasUnsatisfiedChecks { get; set; }
    }
}
