namespace ZENTEZO.Structures.Connections.Connectors.Welds
{
    public abstract partial class WeldBase
    {
        /// <summary>
        /// The weld's parts along the default edges of the welded parts.
        /// </summary>
        internal WeldPart[] defaultweldsedgepart = new WeldPart[0];
    }
}
