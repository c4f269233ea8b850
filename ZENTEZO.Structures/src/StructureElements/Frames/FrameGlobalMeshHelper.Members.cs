namespace ZENTEZO.Structures.StructureElements.Frames
{
    // Types and members the frame helpers (FrameGlobalMeshHelper.cs) call.

    /// <summary>
    /// A member that runs straight from its start to its end.
    /// </summary>
    public class StraightFrame : Frame
    {
    }

    /// <summary>
    /// Openings cut along a member's web: their step (spacing) as the user writes it, and whether
    /// the member is split at them.
    /// </summary>
    public class WebHoleDefinition
    {
        public string SplitStep { get; set; }

        public bool IsSplitted { get; set; }
    }

    /// <summary>
    /// A member's web and the openings cut in it.
    /// </summary>
    public class FrameWeb
    {
        public WebHoleDefinition WebWebBoxHoleDefinition { get; set; } = new WebHoleDefinition();
    }

    public partial class Frame
    {
        private FrameWeb webweb;

        public FrameWeb WebWeb => webweb ??= new FrameWeb();
    }

    public static class ConcreteBeamFeExtensions
    {
        /// <summary>
        /// The regions of the beam's FE section, each with its area and its material's stiffness
        /// ratio to the beam's concrete: the gross concrete section, ratio 1.
        /// </summary>
        public static (double Area, int MaterialIndex)[] GetFeFrameSectionRegions(this ConcreteBeam beam)
        {
            return new[] { ((double)beam.Section.Area, 1) };
        }
    }
}
