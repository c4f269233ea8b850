/*
 * Holds a main frame, its sub frames, the model and four connection type linkers, and turns them
 * into a purlin connection on request. One sub frame is built through ConnectionType as a
 * PurlinConnectionBase; more than one goes through ConnectionDoubleType as a
 * PurlinDoubleConnectionBase. The two outer linkers are only stored here. The result is a
 * one-element array, or an empty array when the linker or its connection type does not fit.
 */
using ZENTEZO.Structures.AutoConnections;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.PurlinConnections;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups.BeamGroup;
using System.Linq;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.AutoConnections
{
    public class PurlinGirtConnectionInfo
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
        public Frame SubFrame1
        {
            // SubFrame1 and SubFrame2 index SubFrames directly, so SubFrames must be set
            // beforehand and must hold two entries before SubFrame2 is read.
            get=>SubFrames[0];
        }
        public Frame SubFrame2 { get => SubFrames[1]; }
        public Frame[] SubFrames { get; set; }

        /// <summary>
        /// The model the joint is made in.
        /// </summary>
        public Structure Structure { get; set; }

        /// <summary>
        /// One sub frame makes a single joint, two make a double joint.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Connection[] CreateConnection()
        {
            // With three or more sub frames, only the first two are passed on. An empty array
            // takes the single path, which reads SubFrames[0], so at least one sub frame is
            // required.
            return SubFrames.Length > 1 ? CreateConnectionDouble() : CreateConnectionsingle();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Connection[] CreateConnectionsingle()
        {
            // A null linker, or a connection of another type, gives an empty array rather than
            // null.
            if (!(ConnectionType?.Connection is PurlinConnectionBase info))
                return new Connection[0];
            // Structure is set before CreateConnection, so the connection already has the model
            // while it is built.
            info.Structure = Structure;
            info.CreateConnection(MainFrame, SubFrame1);
            return new Connection[] { info };
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Connection[] CreateConnectionDouble()
        {
            if (!(ConnectionDoubleType?.Connection is PurlinDoubleConnectionBase info))
                return new Connection[0];
            // The same order holds for the double joint: model first, then the main frame and both
            // sub frames.
            info.Structure = Structure;
            info.CreateConnection(MainFrame, SubFrame1, SubFrame2);
            return new Connection[] { info };

        }
    }
}
