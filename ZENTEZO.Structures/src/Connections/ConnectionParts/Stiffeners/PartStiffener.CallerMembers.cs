namespace ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners
{
    // Values the callers of PartStiffener set and read under these names.
    public partial class PartStiffener
    {
        public int RotationApplyValue { get; set; }

        /// <summary>
        /// A new stiffener sits on a dock of its own.
        /// </summary>
        protected void DefaultSetup()
        {
            Dock = new StiffenerDock();
        }
    }
}
