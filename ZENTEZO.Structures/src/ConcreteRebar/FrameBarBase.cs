namespace ZENTEZO.Structures.ConcreteRebar
{
    /// <summary>
    /// A bar set laid along a member (its parent), at Distance from the member's start.
    /// </summary>
    public class FrameBarBase : RebarBase
    {
        public FrameBarBase(IRebarParent parent) : base(parent)
        {
        }

        public float Distance { get; set; }
    }

    /// <summary>
    /// A beam's bars at one of its ends (ek, extra bars over a support).
    /// </summary>
    public class BeamRebarEk : FrameBarBase
    {
        public BeamRebarEk(IRebarParent parent) : base(parent)
        {
        }
    }

    /// <summary>
    /// A beam's bent-up (pilye) bars.
    /// </summary>
    public class BeamRebarPilye : FrameBarBase
    {
        public BeamRebarPilye(IRebarParent parent) : base(parent)
        {
        }
    }

    /// <summary>
    /// A member's straight bars round its rectangular section.
    /// </summary>
    public class FrameReBarRectangle : FrameBarBase
    {
        public FrameReBarRectangle(IRebarParent parent) : base(parent)
        {
        }
    }

    /// <summary>
    /// A member stirrups are laid in: its section (RCBeam), the section's axes in the section's
    /// plane (AlfaAngle) and the colour its bars are drawn in.
    /// </summary>
    public interface IStirrupParent : IRebarParent
    {
        SectionDesigner.GeometricSection RCBeam { get; }

        SectionAxes AlfaAngle { get; }

        System.Drawing.Color GetColor();
    }

    /// <summary>
    /// A section's axes turned by its angle: T along its width, N along its depth.
    /// </summary>
    public struct SectionAxes
    {
        public ZENTEZO.Graphics.Vector2d T;
        public ZENTEZO.Graphics.Vector2d N;

        public SectionAxes(double angle)
        {
            T = new ZENTEZO.Graphics.Vector2d(System.Math.Cos(angle), System.Math.Sin(angle));
            N = new ZENTEZO.Graphics.Vector2d(-System.Math.Sin(angle), System.Math.Cos(angle));
        }
    }

    /// <summary>
    /// Bar sizes by number: a number n bar is n/8 in across (ASTM A615).
    /// </summary>
    public static class DmBase
    {
        public static float GetD(int number) => number / 8f;
    }

    /// <summary>
    /// A bar laid by a member's rebar frame info.
    /// </summary>
    public interface IRebarFrameInfoContain
    {
        RebarFrameInfo FrameInfo { get; set; }
    }
}
