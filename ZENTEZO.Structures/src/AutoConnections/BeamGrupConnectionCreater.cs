/*
 * Turns selected beam groups into beam-to-beam connections. CreateDetailsInner keeps only the
 * BeamGroup objects. CreateConnection then walks the joints FindJoints yields for each group and
 * packs each joint into a BeamgroupConnectionInfo with the two linkers and the model. It gathers
 * whatever connections that info builds. The constructor fills both linkers with defaults, and
 * callers can replace them through the properties before creating.
 */
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.BeamBeam;
using ZENTEZO.Structures.StructureGroups.BeamGroup;

namespace ZENTEZO.Structures.AutoConnections
{
    public partial class BeamGrupConnectionCreater : AutoConnectionCreaterBase
    { 
        public BeamGrupConnectionCreater()
        {
            // Without this call both linkers stay null, and every joint then yields no connection.
            CreateDefaultConnection();
        }

        private ConnectionTypeLinker csu;
        private ConnectionTypeLinker csv;
        #region Methodes.

        public override string Caption =>
            "Beam";

        /// <summary>
        /// The single linker comes first and the double linker second; either may be null if a
        /// caller set it so.
        /// </summary>
        public override ConnectionTypeLinker[] GetConnectionTips() =>
            new ConnectionTypeLinker[] { this.ConnectionType, this.ConnectionTypeDouble };


        private void CreateDefaultConnection()
        {
            csu = new ConnectionTypeLinker(typeof(BeamBeamEndPlate), new[] { typeof(BeamBeamEndPlate), typeof(BeamBeamFinPlate), typeof(BeamBeamTopPlate2) }, "Beam");
            // Only one type is offered for double joints, so this linker's list holds just its
            // default.
            csv = new ConnectionTypeLinker(typeof(BeamBeamDoubleEndPlate), new[] { typeof(BeamBeamDoubleEndPlate) }, "Beam Double");
        }

        /// <summary>
        /// Objects of other types are dropped, and the per-group arrays are flattened into one.
        /// </summary>
        protected override DetailBase[] CreateDetailsInner(object[] objects) =>
            objects.OfType<BeamGroup>().SelectMany(this.CreateConnection).ToArray();

        /// <summary>
        /// Each beam of the group joins the frame its end stands on; two beams at one point of it
        /// share a double joint.
        /// </summary>
        public Connection[] CreateConnection(BeamGroup gurup)
        {
            List<Connection> connections = new List<Connection>();
            foreach (var joint in FindJoints(gurup))
            {
                // A new info is built for each joint and reads the linkers as they are now, so
                // changing a property only affects later calls.
                var info = new BeamgroupConnectionInfo
                {
                    ConnectionType = this.ConnectionType,
                    ConnectionDoubleType = this.ConnectionTypeDouble,
                    MainFrame = joint.main,
                    SubFrames = joint.subs,
                    Structure = Structure,
                };
                // A null result means the info had no sub frames, so that joint adds nothing.
                Connection[] conns = info.CreateConnection();
                if (conns != null)
                {
                    connections.AddRange(conns);
                }
            }
            return connections.ToArray();
        }


        #endregion Methodes.
        #region Properties.

        /// <summary>
        /// Setting this to null makes every single connection come back null, so those joints add
        /// nothing.
        /// </summary>
        public ConnectionTypeLinker ConnectionType
        {
            get
            {
                return this.csu;
            }
            set
            {
                this.csu = value;
            }
        }

        /// <summary>
        /// Setting this to null makes joints with two or more sub frames get single connections
        /// instead of one double.
        /// </summary>
        public ConnectionTypeLinker ConnectionTypeDouble
        {
            get
            {
                return this.csv;
            }
            set
            {
                this.csv = value;
            }
        }

        #endregion Properties.
    }
}
