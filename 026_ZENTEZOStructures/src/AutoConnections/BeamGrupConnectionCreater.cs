using System.Collections.Generic;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.StructureGroups.BeamGroup;

namespace ZENTEZO.Structures.AutoConnections
{
    public class BeamGrupConnectionCreater : AutoConnectionCreaterBase
    { 
        private ConnectionTypeLinker csu;
        private ConnectionTypeLinker csv;
        #region Methodes.

        public override string Caption =>
            "Beam";

        /// <summary>
        /// An entry is null if its connection type has not been set.
        /// </summary>
        public override ConnectionTypeLinker[] GetConnectionTips() =>
            new ConnectionTypeLinker[] { this.ConnectionType, this.ConnectionTypeDouble };

        /// <summary>
        /// Only the first element is read, and it must be a BeamGroup or the cast throws. Any
        /// further elements are ignored.
        /// </summary>
        protected override DetailBase[] CreateDetailsInner(object[] objects) =>
            this.CreateConnection((BeamGroup)objects[0]);

        private void CreateDefaultConnection()
        {
        }

        public Connection[] CreateConnection(BeamGroup gurup)
        {
            List<Connection> connections = new List<Connection>();
            // Every level's Infomation must be a BeamgroupConnectionInfo[] with at least one
            // entry. Only that first entry is configured and used.
            foreach (BeamLOD item in gurup.GetLODs())
            {
                ((BeamgroupConnectionInfo[])item.Infomation)[0].ConnectionType = this.ConnectionType;
                ((BeamgroupConnectionInfo[])item.Infomation)[0].ConnectionDoubleType = this.ConnectionTypeDouble;
                ((BeamgroupConnectionInfo[])item.Infomation)[0].SubFrames = gurup.GetFrames();
                // Every level gets the same group frames as its sub frames.
                Connection[] conns = ((BeamgroupConnectionInfo[])item.Infomation)[0].CreateConnection();
                // A null result means the info had no sub frames, so that level adds nothing.
                if (conns != null)
                {
                    connections.AddRange(conns);
                }
            }
            // Empty when the group has no levels or no level produced a connection.
            return connections.ToArray();
        }

        #endregion Methodes.
        #region Properties.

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
