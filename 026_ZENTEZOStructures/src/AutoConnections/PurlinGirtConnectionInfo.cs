using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Structures.AutoConnections;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.BeamBeam;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups.BeamGroup;
using System.Linq;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.AutoConnections
{
    /// <summary>
    /// Describes one purlin joint: a main frame with one or two sub frames, plus the linkers for
    /// single and double joints.
    /// </summary>
    public partial class PurlinGirtConnectionInfo
    {
        ConnectionTypeLinker ctk;
        ConnectionTypeLinker ctl;
        ConnectionTypeLinker ctm;
        ConnectionTypeLinker ctn;
        public ConnectionTypeLinker ConnectionType
        {
            get=>ctk;
            set=>ctk=value;
        }
        public ConnectionTypeLinker ConnectionDoubleType
        {
            get => ctl;
            set => ctl = value;
        }
        public ConnectionTypeLinker ConnectionTypeOuter
        {
            get => ctm;
            set => ctm = value ;
        }
        public ConnectionTypeLinker ConnectionDoubleTypeOuter
        {
            get => ctn;
            set => ctn = value;
        }
        public Frame MainFrame { get; set; }
        /// <summary>
        /// SubFrame1 requires SubFrames to have at least one element, and SubFrame2 requires at
        /// least two.
        /// </summary>
        public Frame SubFrame1
        {
            get=>SubFrames[0];
        }
        public Frame SubFrame2 { get => SubFrames[1]; }
        public Frame[] SubFrames { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        Mode FindInnerOuter(Frame subframe)
        {
            return default;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Connection[] CreateConnection()
        {
            // Always builds both kinds, so it needs two sub frames. The single joint uses
            // SubFrame1 only.
            return new Connection[] {CreateConnectionsingle()[0], CreateConnectionDouble()[0] };
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Connection[] CreateConnectionsingle()
        {
            Connection info = new HingedConnection(MainFrame,SubFrame1)
            { 
                Focus =true,
                ConnectionType = ConnectionType,
            };
            return new Connection[] { info };
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Connection[] CreateConnectionDouble()
        {
            Frame[] frames = new Frame[] { MainFrame,SubFrame1,SubFrame2};
            Connection info = new HingedMultiPanedConnection(frames)
            {
                Nodes = SubFrames.Select(x => x.FindMatchedNode(MainFrame, ZENTEZO.Structures.Models.Types.MatchType.Single)).ToArray().RemoveNull(),
                Focus = true,
                ConnectionType = ConnectionDoubleType,
            };
            return new Connection[] { info };

        }
    }
}
