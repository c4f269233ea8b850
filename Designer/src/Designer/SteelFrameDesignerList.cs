using System.Collections.Generic;

namespace Designer
{
    /// <summary>
    /// The frame designers of a code designer (its frames, or its beams), run and checked
    /// together.
    /// </summary>
    public class SteelFrameDesignerList : List<SteelFrameDesigner>
    {
        public SteelFrameDesignerList(IEnumerable<SteelFrameDesigner> designers) : base(designers)
        {
        }

        /// <summary>
        /// Every member passes its design check.
        /// </summary>
        public bool AllChecksOk => TrueForAll(x => x.Check());

        /// <summary>
        /// Every member passes its right-end and its centre point checks.
        /// </summary>
        public bool AllPointchecksOk => TrueForAll(x => x.SteelFrameDesign_RightResult.Check() && x.SteelFrameDesign_CenterResult.Check());

        /// <summary>
        /// The members that still fail their design check.
        /// </summary>
        public List<SteelFrameDesigner> i1 => FindAll(x => !x.Check());

        public void CalculateWithCircularBracing()
        {
            ForEach(x => x.CalculateWithCircularBracing());
        }

        public void Calculate()
        {
            ForEach(x => x.Calculate());
        }
    }

    /// <summary>
    /// How a member's section was last changed by the design: not at all (yok), by the point
    /// controls (k1), or by the three-dimensional strengthening (yss).
    /// </summary>
    public enum EnumSectionDesignType
    {
        yok,
        k1,
        yss
    }

    /// <summary>
    /// One design check of a member: its safety ratio (demand over capacity) passes at 1 or below.
    /// </summary>
    public class SteelFrameCheck
    {
        public float SafeFactor { get; set; }

        public bool Check() => SafeFactor <= 1;
    }

    /// <summary>
    /// The design modes of a member: checked in its plane only (column plane mode), and the
    /// buckling models the beam passes choose.
    /// </summary>
    public class SteelFrameDesignProperties
    {
        public bool ColumnPlaneMode { get; set; }

        /// <summary>
        /// In plane mode, the moments about the major (Mx) and the minor (My) axis the beam is
        /// designed for.
        /// </summary>
        public bool PlaneModeMx { get; set; } = true;

        public bool PlaneModeMy { get; set; } = true;

        public bool DiaphragmBraced { get; set; }

        public bool UseMomentGradient { get; set; }

        public bool UseEffectiveArea { get; set; }

        public bool UseRankineBuckling { get; set; }
    }
}
