/*
 * Holds one joint's data (a main frame, its sub frames, the model and two connection linkers) and
 * turns it into connections. CreateConnection chooses between singles and a double from the sub
 * frame count and whether a double linker is set. createsingle and createdouble take the
 * connection object from the matching linker, give it the model and build it against the main
 * frame.
 */
using System.Collections.Generic;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.BeamBeam;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.AutoConnections
{
    public class BeamgroupConnectionInfo
    {
        private ConnectionTypeLinker csw;
        private ConnectionTypeLinker csx;

        public ConnectionTypeLinker ConnectionType
        {
            get { return this.csw; }
            set { this.csw = value; }
        }

        public ConnectionTypeLinker ConnectionDoubleType
        {
            get { return this.csx; }
            set { this.csx = value; }
        }

        public Frame MainFrame { get; set; }

        /// <summary>
        /// Returns null when no sub frame is set, so callers need not check the array.
        /// </summary>
        public Frame SubFrame1
        {
            get
            {
                if (this.SubFrames == null || this.SubFrames.Length < 1)
                {
                    return null;
                }
                return this.SubFrames[0];
            }
        }

        /// <summary>
        /// Same guard for the second entry: with only one sub frame this is null.
        /// </summary>
        public Frame SubFrame2
        {
            get
            {
                if (this.SubFrames == null || this.SubFrames.Length < 2)
                {
                    return null;
                }
                return this.SubFrames[1];
            }
        }

        public Frame[] SubFrames { get; set; }

        /// <summary>
        /// The model the joints are made in.
        /// </summary>
        public Structure Structure { get; set; }

        /// <summary>
        /// Returns null rather than an empty array when SubFrames is null. Otherwise it makes one
        /// single connection per sub frame where it ends alone, else one double on the first two.
        /// </summary>
        public Connection[] CreateConnection()
        {
            List<Connection> connections = new List<Connection>();
            if (this.SubFrames == null)
            {
                return null;
            }
            // Singles are skipped whenever a double will be made. For example, one sub frame gives
            // one single. Two sub frames give one double, or two singles when ConnectionDoubleType
            // is null. An empty array gives an empty result, not null.
            foreach (Frame item in this.SubFrames.Length >= 2 && this.ConnectionDoubleType != null ? new Frame[0] : this.SubFrames)
            {
                Connection conn = this.createsingle(item);
                // A null here means the linker was missing or its connection was not a
                // BeamBeamConnection.
                if (conn != null)
                {
                    connections.Add(conn);
                }
            }
            // With three sub frames this gives one double on the first two frames. The third
            // frame is not part of it.
            if (this.ConnectionDoubleType != null && this.SubFrames.Length >= 2)
            {
                Connection doubleConn = this.createdouble();
                if (doubleConn != null)
                {
                    connections.Add(doubleConn);
                }
            }
            return connections.ToArray();
        }

        private Connection createsingle(Frame subframe)
        {
            if (this.ConnectionType == null)
            {
                return null;
            }
            // The linker's connection must be a single beam-to-beam type; any other type yields
            // nothing.
            if (!(this.ConnectionType.Connection is BeamBeamConnection conn))
            {
                return null;
            }
            // The model is handed to the connection before it is built against the frames.
            conn.Structure = this.Structure;
            conn.CreateConnection(this.MainFrame, subframe);
            return conn;
        }

        private Connection createdouble()
        {
            Frame[] frames = this.SubFrames;
            // Only the first two sub frames are taken. CreateConnection calls this only when at
            // least two exist, so both indices hold.
            Frame[] conndrames = new Frame[2]
            {
                frames[0],
                frames[1]
            };
            // If the double linker's connection is some other type, no double is made and the
            // joint ends up with no connections at all.
            if (!(this.ConnectionDoubleType.Connection is BeamBeamDoubleConnection conn))
            {
                return null;
            }
            conn.Structure = this.Structure;
            // A sub frame that is not a SteelBeam is passed on as null by the as cast.
            conn.CreateConnection(this.MainFrame, conndrames[0] as SteelBeam, conndrames[1] as SteelBeam);
            return conn;
        }
    }
}
