using ZENTEZO.Graphics;
using ZENTEZO.FiniteElements;

using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Numerics;


using ZENTEZO.Structures.FemModels;

using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Structures.Connections.Foundations
{
    /// <summary>
    /// Circular column foundation connection with gussets. GussetSplit and StartOfsetStep are its
    /// own settings on top of the circular base.
    /// </summary>
    public class ConnectionCFCircleGusset : ConnectionCFCircleBase
    {
        public ConnectionCFCircleGusset()
        {
        }
        /// <summary>
        /// SplitInfo
        /// </summary>
        public SplitInfo GussetSplit { get; set; }
        /// <summary>
        /// StartOfsetStep
        /// </summary>
        public float StartOfsetStep { get; set; }


        internal override void previewpropertycopy()
        {
        }


        public override ConnectionElement[] GetPropertyElements()
        {
            return base.GetPropertyElements();
        }


        public override void SetPartsInner()
        {
        }
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
        }
        /// <summary>
        /// Set the default value of the connection
        /// </summary>
        public override void SetDefaults()
        {

        }
    }
}
