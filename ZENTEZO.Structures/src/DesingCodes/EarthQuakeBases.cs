using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.DesingCodes.EarthQuakeBases
{
    /// <summary>
    /// The capacity of a beam that frames into a column, for the strong-column check of the
    /// beam-column zone.
    /// </summary>
    public class BeamCapacityInfo
    {
        public BeamCapacityInfo(SteelBeam beam)
        {
            Beam = beam;
        }

        public SteelBeam Beam { get; }
    }
}

namespace ZENTEZO.Structures.DesingCodes.Bucklinglength
{
    /// <summary>
    /// Whether a member part can buckle (its buckling length counts) or is held.
    /// </summary>
    public enum KLType
    {
        BucklingPossible,
        BucklingPrevented,
    }
}
