/*
 * Collects static helpers for end-plate connection design, plus two component classes.
 * GetBeamSectionTopBottomLocation projects a wide-flange section outline through a CalculateAxis
 * to find the extreme combined coordinates at one beam end. The remaining helpers take bolt and
 * T-stub data for tension resistance and group forces. BeamFlangeWebInCompression and
 * BeamWebInTension each hold a beam and an EndPlateTsupResult for their component check.
 */
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Sections;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Designers.Connection2.ComponentModelEC
{
    public static class Helper
    {
        public static void GetBeamSectionTopBottomLocation(Frame frame,
            CalculateAxis workdir, bool Isstart, out double bottom, out double top)
        {
            // The frame's section must be a WideFlangeSection. For any other type the as cast
            // gives null, and the next use of iSection throws NullReferenceException.
            WideFlangeSection iSection = frame.Section as WideFlangeSection;
            // Both ends are lifted by 1000 in Z before being mapped onto the working axis.
            var leftendlocation = frame.DrawStart + new Vector3d(0, 0, 1000);
            var rigthendlocation = frame.DrawEnd + new Vector3d(0, 0, 1000);

            // The outline of the section, its width along X and its height along Y.
            var profile = iSection.GetConnectivtyTestBound(0);

            // Isstart picks which lifted end is mapped to s, and s alone drives both extremes
            // computed below.
            var s = workdir.CalculateLocation1(Isstart ? leftendlocation : rigthendlocation);
            var t = workdir.CalculateLocation2(rigthendlocation);

            // bottom takes the Maximum and top the Minimum of the same combined coordinate
            // width + s*height, so bottom is never less than top. The sign of s decides how much
            // the height tilts the measure.
            bottom = profile.Max(p => p.X + s * p.Y);


             // Take an outline with corners (0,0), (100,0), (100,200) and (0,200). With s = 0 this
             // gives bottom 100 and top 0. With s = 0.5 the values are 0, 100, 200 and 100, giving
             // bottom 200 and top 0. An empty outline makes Max and Min throw
             // InvalidOperationException.
             top = profile.Min(p => p.X + s * p.Y);
        }


        public static double CalculateSingleBoltTensionResistance(BoltLinear bolt)
        {
            return 0;
        }

        public static void Control_group_forces(int baş,
            int son,
            double[] l_cp,
            double[] l_nc,
            double[] singleforces,
            double tf, double fy, double m, double emin, double As, double Lb,
            BoltLinear bolt)
        {
        }
    }

    #region Forces
    /// <summary>
    /// Holds the beam for the compression check. The constructor sets only Beam, so TStubResult
    /// stays null until it is assigned through its property.
    /// </summary>
    public class BeamFlangeWebInCompression
    {
        #region  Data Members

        EndPlateTsupResult _TStubResult;

        ZENTEZO.Structures.StructureElements.Frames.Frame _Beam;

        #endregion

        #region Public Properties
        public EndPlateTsupResult TStubResult { get => _TStubResult; set => _TStubResult = value; }
        public ZENTEZO.Structures.StructureElements.Frames.Frame Beam { get => _Beam; set => _Beam = value; }
        #endregion

        #region Constructors
        public BeamFlangeWebInCompression(ZENTEZO.Structures.StructureElements.Frames.Frame beam)
        {
            this.Beam = beam;
        }
        #endregion

        #region Methods


        public double Calculate()
        {
            return 0;
        }
        public static double CalculateBeamFlangeWebInCompression(
            double Mb_Rd, double h,
            double tfb)
        {
            return 0;
        }
        #endregion
    }
    public class BeamWebInTension
    {
        #region  Data Members

        EndPlateTsupResult _TStubResult;

        ZENTEZO.Structures.StructureElements.Frames.Frame _Beam;

        #endregion

        #region Public Properties
        public EndPlateTsupResult TStubResult { get => _TStubResult; set => _TStubResult = value; }
        public ZENTEZO.Structures.StructureElements.Frames.Frame Beam { get => _Beam; set => _Beam = value; }
        #endregion

        #region Constructors
        /// <summary>
        /// Takes both the T-stub result and the beam, so unlike BeamFlangeWebInCompression both are
        /// set at construction.
        /// </summary>
        public BeamWebInTension(
            EndPlateTsupResult tstubresult, ZENTEZO.Structures.StructureElements.Frames.Frame beam)
        {
            this.TStubResult = tstubresult;
            this.Beam = beam;

        }
        #endregion

        #region Methods
        public double[] Calculate()
        {
            return null;
        }


        public static double CalculateBeamWebIntension(double beff_t_web,
            double twb, double fy_wb)
        {
            return 0;
        }

        #endregion
    }
    #endregion
}
