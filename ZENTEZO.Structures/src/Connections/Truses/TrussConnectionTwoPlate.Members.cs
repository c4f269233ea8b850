namespace ZENTEZO.Structures.Connections.Truses
{
    public partial class TrussConnectionTwoPlate
    {
        /// <summary>
        /// Bolts in the middle of the two plates.
        /// </summary>
        public BoltAssemblyLayout CenterBoltBoltAssembly { get; } = new BoltAssemblyLayout();
    }
}
