using System.Linq;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.Connectors.Welds;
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


        /// <summary>
        /// The circular base, its plate reaching StartOfsetStep further for the gussets, and round
        /// the pipe GussetSplit.N gussets standing out radially on the plate, spaced round the
        /// turn by GussetSplit's ratios: each reaching to the plate's edge, as high as it reaches
        /// (as a haunch gusset of no size is as long as high), as thick as the plate, welded to
        /// the pipe and the plate.
        /// </summary>
        public override void SetPartsInner()
        {
            base.SetPartsInner();
            if (GussetSplit == null)
                SetDefaults();
            var reach = (float)(BasePlate.Width - SingleColumn.Width) / 2;
            GussetPlates = GussetSplit.GetSummedDistanceratioNormalized(0, 360).Take(GussetSplit.N)
                .Select(a => new PartGussetRectangleForPipe(SingleColumn, true, a) { B = reach, H = reach, Thickness = BasePlate.Thickness }).ToArray();
            foreach (var gusset in GussetPlates)
            {
                AddConnectionElementsInner(gusset, new Weld(SingleColumn, gusset), new Weld(BasePlate, gusset));
            }
        }
        protected override float PlateReach => StartOfsetStep;

        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
        }
        /// <summary>
        /// Set the default value of the connection: four gussets a quarter turn apart.
        /// </summary>
        public override void SetDefaults()
        {
            GussetSplit = new SplitInfo(4, new SplitInfo.SplitProperties());
        }
    }
}
