namespace ZENTEZO.Structures.Connections.ColumnBeam
{
    public abstract partial class ConnectionColumnToBeamMidDouble
    {
        /// <summary>
        /// True when a check of the connection failed when it was last built.
        /// </summary>
        public bool HasUnsatisfiedChecks { get; set; }
    }
}
