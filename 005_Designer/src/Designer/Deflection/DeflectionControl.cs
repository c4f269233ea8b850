using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Runtime;
using ZENTEZO.Structures.FrameSystems;
using ZENTEZO.FiniteElements.Loads.LoadCases;

namespace Designer.Deflection
{
    /// <summary>
    /// Checks beam deflections for dead, live and combined dead plus live loading.
    /// </summary>
    public class DeflectionControl
    {
        /// <summary>
        /// Selects which self load counts for a combination: dead only, live only, or both
        /// together.
        /// </summary>
        internal enum ComboType
        {
            Dead,
            Live,
            DeadLive
        }

        public void Calculate()
        {
        }

        private void Hesapla2(ZENTEZO.Structures.FrameSystems.FrameSystem<ZENTEZO.Structures.StructureElements.Frames.SteelBeam> item, LoadCase[] vs)
        {
        }

        /// <summary>
        /// Returns zero as written, so the self load adds nothing to the case.
        /// </summary>
        private static double GetCaseSelfLoad(Frame beam, LoadCaseBase dsci, bool isdead)
        {
            return 0;
        }

        private static double GetRealComboSelfLoad(Frame beam, ComboType type, bool isdead)
        {
            return 0;
        }

        void BeamDeflectionFinder(FrameSystem<SteelBeam> beamgroup, LoadCase loadCase)
        {
        }

        void BeamDefHeader(FrameSystem<SteelBeam> beamgroup, double span, double pointcount, double sehimscale, int divcount, int loadsteps, LoadCaseBase loadcase)
        {
        }

        /// <summary>
        /// Both out values are set to zero before returning, so the caller always gets defined
        /// values.
        /// </summary>
        void FindingIndex(int index, bool[] bools, double[] offsets, double[] uwells, out int outInd, out double offset)
        {
            outInd = 0;
            offset = 0;
        }
    }
}
