using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.Structures.DesingCodes.FrameDesignInfos;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Security.Cryptography;
using ZENTEZO.FiniteElements.States;
using ZENTEZO.Structures.DesingCodes.CodeInfos;

namespace ZENTEZO.Structures.DesingCodes.Ts
{
    /// <summary>
    /// Holds the column design results for one frame and is built from that frame.
    /// </summary>
    public class ConcreteColumnContainerTs : FrameResultContainerBase
    {
        public ConcreteColumnContainerTs(Frame frame) : base(frame)
        {
        }

        /// <summary>
        /// Takes no action, so passing null or an empty combination array has no effect.
        /// </summary>
        public override void Calculate(LoadCombination[] combinations)
        {
        }

        public override FrameResultBase[] GetResults()
        {
            // Returns null, so callers that loop over the results must check for null first.
            return default;
        }

        /// <summary>
        /// Both out arrays come back null, so a caller reading locations or capacity ratios must
        /// check for null.
        /// </summary>
        public override void GetDesignInfos(out float[] locations, out float[] capacityratios)
        {
            locations = default;
            capacityratios = default;
        }
    }

    public class ConcreteColumnResultTs : FrameResultBase
    {
        public ConcreteColumnResultTs(Frame frame) : base(frame)
        {
        }

        /// <summary>
        /// Returns null, so no section data is available from this result.
        /// </summary>
        public override SectionInfo SectionInfo => default;

        /// <summary>
        /// Takes no action for any combination, including null.
        /// </summary>
        protected override void CalculateInner(LoadCombination combination)
        {
        }

        private void calculatesafefactor()
        {
        }

        /// <summary>
        /// Returns null rather than an empty array.
        /// </summary>
        public override DesignResultPart[] DesignParts => default;
    }

    /// <summary>
    /// The main bar result for one frame, tied to that frame through the base constructor.
    /// </summary>
    public class ConcreteFrameLongRebarTs : DesignResultPart
    {
        public ConcreteFrameLongRebarTs(Frame frame) : base(frame)
        {
        }

        /// <summary>
        /// Takes no action, so the combination may be null.
        /// </summary>
        public void Calculate(LoadCombination combination)
        {
        }

        private void Calculate_LongRebar(ConcreteRebar.ConcreteInfos.FrameConcreteInfo info)
        {
        }
    }
}
