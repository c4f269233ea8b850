using System.Collections.Generic;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.StructureGroups.BeamGroup;

// Members nothing calls, written against an API no part holds: left out of the build
// (ZENTEZO.Structures.csproj); moved here unchanged from BeamGrupConnectionCreater.cs.
namespace ZENTEZO.Structures.AutoConnections
{
    partial class BeamGrupConnectionCreater
    {
        /// <summary>
        /// Only the first element is read, and it must be a BeamGroup or the cast throws. Any
        /// further elements are ignored.
        /// </summary>
        protected override DetailBase[] CreateDetailsInner(object[] objects) =>
            this.CreateConnection((BeamGroup)objects[0]);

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

    }
}
