using System.Linq;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.FrameSystems
{
    // Members the braced bays (BraceGroup, BraceGroupCreator, BraceConnectedElements) call.
    internal static class BraceFrameExtensions
    {
        /// <summary>
        /// The member joined to the frame at its end away from the node; none where there is no
        /// frame (no column at that node) or nothing joins there.
        /// </summary>
        public static Frame FindNotConnected(this Frame frame, NodeSt node)
        {
            if (frame == null) return null;
            var farnode = frame.CheckNodeConnection(node) == 0 ? frame.EndNode : frame.StartNode;
            return farnode?.ConnectedFrames.FirstOrDefault(f => f != frame);
        }
    }

    /// <summary>
    /// The steel members the design reads.
    /// </summary>
    public class SteelDesignData
    {
        public SteelDesignData(Structure structure)
        {
            Structure = structure;
        }

        public Structure Structure { get; }

        public Frame[] Frames { get; private set; } = new Frame[0];

        /// <summary>
        /// Takes the structure's steel members anew.
        /// </summary>
        public void Create()
        {
            Frames = Structure.GetSteelFrames().Select(f => f.frame).ToArray();
        }
    }

    /// <summary>
    /// What a Tekla model said of a member read from it.
    /// </summary>
    public class TeklaProfileInfo
    {
        /// <summary>
        /// The member's category in the Tekla model ("Beam", "Brace", "Column", ...).
        /// </summary>
        public string ProfileCatogery { get; set; }
    }
}

namespace ZENTEZO.Structures
{
    public partial class Structure
    {
        private FrameSystems.SteelDesignData steeldesigndata;

        public FrameSystems.SteelDesignData SteelDesignData => steeldesigndata ??= new FrameSystems.SteelDesignData(this);
    }
}

namespace ZENTEZO.Structures.StructureElements.Frames
{
    public partial class Frame
    {
        /// <summary>
        /// What the Tekla model said of the member, where it was read from one.
        /// </summary>
        public FrameSystems.TeklaProfileInfo InfoFromTekla { get; set; }

        /// <summary>
        /// The member's steel design section and its kind: "RCHS" for a rectangular or circular
        /// hollow section, else the section's class name.
        /// </summary>
        public (SectionDesigner.GeometricSection Section, string Type) StclASection => (Section, Section is RectanglePipeSection || Section is CirclePipeSection ? "RCHS" : Section?.GetType().Name);
    }
}
