namespace ZENTEZO.Structures.Connections.ConnectionParts.Others
{
    // Members the purlin connections use on their shear plates.
    public partial class ShearPlateAsık
    {
        /// <summary>
        /// A shear plate of the given connection.
        /// </summary>
        public ShearPlateAsık(DetailBase connection) : this()
        {
            ParentConnection = connection;
        }

        public double Height { get; set; }

        /// <summary>
        /// The plane the plate's bolts lie in.
        /// </summary>
        public ZENTEZO.Graphics.Plane BoltPlane { get; set; }
    }
}
