using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.DesingCodes.FrameDesignInfos
{
    public abstract partial class FrameResultBase
    {
        /// <summary>
        /// The frame the result belongs to (Frame), under the name the code results use.
        /// </summary>
        protected Frame _frame => Frame;

        /// <summary>
        /// Relative positions along the frame where the checked part starts and ends.
        /// </summary>
        public float StartPoint { get; set; }
        public float EndPoint { get; set; }

        /// <summary>
        /// Runs the design of this result for each of the combinations.
        /// </summary>
        public void Calculate(LoadCombination[] combinations)
        {
            foreach (var combination in combinations)
                RunDesign(combination);
        }
    }
}
