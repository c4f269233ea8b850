using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.DesingCodes.FrameDesignInfos;

namespace ZENTEZO.Structures.DesingCodes
{
    /// <summary>
    /// The design data of one building block: the design checks with their present values, and
    /// the steel frame results of the block's frames.
    /// </summary>
    public class BlockDesignData
    {
        public List<AllDesignInfoContainer> Steelcontainers { get; } = new List<AllDesignInfoContainer>();

        /// <summary>
        /// The checked parts of Steelcontainers in their order; a container is saved with the index
        /// of its part here (aspectid).
        /// </summary>
        public List<DesignResultPart> AspectDataContainers { get; set; } = new List<DesignResultPart>();

        public List<SteelFrameResultContainer> SteelFrameDesignResults { get; } = new List<SteelFrameResultContainer>();
    }

    /// <summary>
    /// One design check of a block: the checked part and its present value (the largest combined
    /// load on it).
    /// </summary>
    public class AllDesignInfoContainer
    {
        public AllDesignInfoContainer(DesignResultPart aspectdata)
        {
            AspectData = aspectdata;
        }

        public DesignResultPart AspectData;

        public int aspectid;

        public StrongBox<float> Present = new StrongBox<float>();
    }
}
