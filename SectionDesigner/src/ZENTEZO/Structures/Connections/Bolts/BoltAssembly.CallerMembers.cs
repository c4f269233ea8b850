namespace ZENTEZO.Structures.Connections.Bolts
{
    // Values the callers of BoltAssembly set and read under these names.
    public partial class BoltAssembly
    {
        /// <summary>
        /// The standard assembly new bolt connectors start with (BoltConnector's constructor reads it
        /// through the type: `BoltAssembly = BoltAssembly.Standart`): the database's first.
        /// </summary>
        public static BoltAssembly Standart => DataBases.BoltAssemblyDataBase.Assemlies[0];
    }
}
