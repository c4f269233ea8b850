namespace ZENTEZO.Structures.Connections.DoubleBeamColumn
{
    public abstract partial class ConnectionDoubleBeamColumnBase
    {
        /// <summary>
        /// The parameters the connection is created and shown with.
        /// </summary>
        public DoubleBeamColumnParameters Parameters { get; } = new DoubleBeamColumnParameters();
    }

    public class DoubleBeamColumnParameters
    {
        /// <summary>
        /// The one parameter that sums up the connection for its creation.
        /// </summary>
        public SummaryParameters SummaryParameters { get; set; } = new SummaryParameters();
    }

    /// <summary>
    /// Creation parameter that stands for the whole connection.
    /// </summary>
    public class SummaryParameters : ConnectionCreaterParameterBase
    {
    }
}
