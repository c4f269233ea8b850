namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltModeling
{
    /// <summary>
    /// A surface that bolts pass through.
    /// </summary>
    public class GenericBoltSurface
    {
        /// <summary>
        /// A shear plane of the bolts, or a surface the bolts bear on.
        /// </summary>
        public enum EGenericBoltSurfaceType
        {
            Shear,
            Bearing
        }

        public EGenericBoltSurfaceType SurfaceType { get; set; }

        /// <summary>
        /// The surface's resisting areas about x, y and in its plane.
        /// </summary>
        public double Rx { get; set; }
        public double Ry { get; set; }
        public double Rxy { get; set; }
    }
}
