using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    // Named bolts of the beam-to-beam angle connections.
    public partial class BoltFrameAngel
    {
        /// <summary>
        /// Bolts made under the name through the member.
        /// </summary>
        public BoltFrameAngel(string name, Frame frame) : this()
        {
            Name = name;
            FirstModelFrames = frame;
        }

        public string Name { get; set; }

        /// <summary>
        /// Distance between the bolt rows.
        /// </summary>
        public float Gage { get; set; }
    }
}
