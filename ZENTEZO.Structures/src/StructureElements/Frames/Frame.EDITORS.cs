using ZENTEZO.FiniteElements;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    public partial class Frame
    {
        /// <summary>
        /// The releases the user gives the frame's start and end.
        /// </summary>
        public FrameEndRelease Start_Release { get; set; } = new FrameEndRelease();

        public FrameEndRelease End_Release { get; set; } = new FrameEndRelease();

        /// <summary>
        /// Releases worked out from the frame's connections, used in place of the user's when
        /// enabled.
        /// </summary>
        public FrameEndRelease_Automatic Automatic_Release { get; set; } = new FrameEndRelease_Automatic();

        /// <summary>
        /// The supports the user gives the frame's start and end nodes (free by default).
        /// </summary>
        public NodeRestraint Start_Restrain { get; set; } = new NodeRestraint(false, false, false, false, false, false);

        public NodeRestraint End_Restrain { get; set; } = new NodeRestraint(false, false, false, false, false, false);

        /// <summary>
        /// Supports worked out from what the frame stands on, used in place of the user's when
        /// enabled.
        /// </summary>
        public FrameRestraint_Automatic Automatic_Restrain { get; set; } = new FrameRestraint_Automatic();

        /// <summary>
        /// The options the user gives the frame's design.
        /// </summary>
        public FrameDesignParemeters DesignParemters { get; set; } = new FrameDesignParemeters();

        /// <summary>
        /// The steel code the frame is checked by, as chosen in its design options.
        /// </summary>
        public SteelCalculationRule CalculationRule => DesignParemters.CalculationRule;

        /// <summary>
        /// The member takes tension only (its design options' box): the nonlinear analysis leaves
        /// it out while it is compressed.
        /// </summary>
        public bool OnlyTension { get; set; }
    }

    public enum CrossBraceType
    {
        XCross,
        SkewedXCross
    }

    public enum SteelCalculationRule
    {
        EC3_2005,
        AISC360_16
    }

    /// <summary>
    /// A frame's design options: the kind of cross brace it belongs to, the concrete beam kinds,
    /// the steel code and that code's options, its buckling lengths.
    /// </summary>
    public class FrameDesignParemeters
    {
        public CrossBraceType BraceType { get; set; }

        public bool IsSlab { get; set; }

        public bool IsInternalEmptyCurtainLintel { get; set; }

        public SteelCalculationRule CalculationRule { get; set; }

        public FrameAiscParemeters AISC360_16 { get; set; } = new FrameAiscParemeters();

        /// <summary>
        /// The effective length factors K of the member's flexural buckling about the section's
        /// major (2) and minor (3) axes: the design takes its buckling lengths as K L (1, the
        /// member's length, unless given).
        /// </summary>
        public double BucklingFactor2 { get; set; } = 1;

        public double BucklingFactor3 { get; set; } = 1;
    }

    /// <summary>
    /// AISC 360-16 options: the unbraced lengths are taken from the bracing members.
    /// </summary>
    public class FrameAiscParemeters
    {
        public bool AutomaticL_b2 { get; set; } = true;

        public bool AutomaticL_b3 { get; set; } = true;

        public bool AutomaticL_tb { get; set; } = true;
    }

    /// <summary>
    /// Whether a frame's supports are worked out automatically.
    /// </summary>
    public class FrameRestraint_Automatic
    {
        public bool Enabled { get; set; }
    }

    /// <summary>
    /// The automatic releases of a frame's two ends.
    /// </summary>
    public class FrameEndRelease_Automatic
    {
        public bool Enabled { get; set; }

        public FrameEndRelease Start { get; set; } = new FrameEndRelease();

        public FrameEndRelease End { get; set; } = new FrameEndRelease();
    }
}
