using System.Linq;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Others
{
    // Members the purlin connections use on their shear plates.
    public partial class ShearPlateAsık
    {
        /// <summary>
        /// A shear plate of the given connection, on its main frame under its (first) purlin; the
        /// plate's body is a frame of its own, as a frame part's.
        /// </summary>
        public ShearPlateAsık(DetailBase connection) : this()
        {
            ParentConnection = connection;
            var frames = connection.ConnectionStructureElements.OfType<Frame>().ToArray();
            MainFrame = frames[0];
            SubFrame = frames[1];
            ElementFrame = new Frame();
        }

        public double Height { get; set; }

        /// <summary>
        /// The plane the plate's bolts lie in.
        /// </summary>
        public ZENTEZO.Graphics.Plane BoltPlane { get; set; }
    }
}
