namespace ZENTEZO.FiniteElements.Results
{
    /// <summary>
    /// Force results of a frame for every case of a design combination, at the frame's result
    /// locations; the design code turns it into analysis infos (FrameInfoCreaterHelper).
    /// </summary>
    public class DesignCombinationMultiResult
    {
    }
}

namespace ZENTEZO.FiniteElements.Results
{
    /// <summary>
    /// Force results of a frame under one design combination, at its result locations.
    /// </summary>
    public class DesignCombinationResult
    {
        public DesignCombinationResult(FrameFE[] elements)
        {
            Elements = elements;
        }

        /// <summary>
        /// The analysis pieces of the frame(s), from which the forces under a combination are read.
        /// </summary>
        public FrameFE[] Elements { get; }
    }

    /// <summary>
    /// Force results of a frame under one case of a design combination.
    /// </summary>
    public class DesignCombinationResultSingle
    {
    }
}
