namespace ZENTEZO.Structures.FrameSections.SingleSections
{
    /// <summary>
    /// A section that is, or is cut from, a wide-flange (I) profile: GetWideFlange gives that
    /// profile.
    /// </summary>
    public interface IWideFlange
    {
        WideFlangeSection GetWideFlange();
    }
}
