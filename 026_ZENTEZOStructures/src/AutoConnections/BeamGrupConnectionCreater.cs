using System.Collections.Generic;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.StructureGroups.BeamGroup;

namespace ZENTEZO.Structures.AutoConnections
{
    public partial class BeamGrupConnectionCreater : AutoConnectionCreaterBase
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


        private void CreateDefaultConnection()
        {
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
