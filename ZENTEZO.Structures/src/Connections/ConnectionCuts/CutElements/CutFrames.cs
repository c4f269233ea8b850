/*
 * Bounds a cut by a frame and supplies the offsets that the cut search adds to its rays. The end
 * offset is EndCutOfset plus the thicknesses of EndCutOfsetPlates. The bound offset is
 * BoundCutOfset plus the thickness of BoundCutOfsetPlates, capped at twice BoundCutOfsetConstant.
 * Both totals are worked out on first request and cached, and EndCutAling converts between
 * FrameEndCutOption and the saved ElementPlaneCutOption.
 */
using CoreApi.AutoSaving;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Linq;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Connections.ConnectionCuts.CutElements
{
    public partial class CutFrame : CutElement
    {
        /// <summary>
        /// -1 marks a total as not yet computed; any non-negative value is returned as it is.
        /// </summary>
        private float total_end_of_set = -1;
        private float total_bound_of_set = -1;
        #region pr
        public PartPlate[] EndCutOfsetPlates { get; internal set; } = new PartPlate[0];
        public Frame Frame { get; set; }

        public float RayBoundOfset { get; set; } = 100;

        public float EndCutOfsetConstant { get; set; } = 0;
        public float BoundCutOfsetConstant { get; set; } = 1000000;


        public float EndCutOfset { get; set; } = 0;
        public float BoundCutOfset { get; set; } = 0;

        /// <summary>
        /// For example, plates 12 and 8 thick with EndCutOfset 5 give 25, which this getter then
        /// keeps returning.
        /// </summary>
        public float GetTotalEndCutOfset()
        {
            if (total_end_of_set >= 0)
                return total_end_of_set;
            var tw = 0.0f;
            if (EndCutOfsetPlates != null)
                tw += EndCutOfsetPlates.Sum(x => x.Thickness);

            total_end_of_set = tw + EndCutOfset;
            return total_end_of_set;
        }
        public override float GetTotalBoundOfset()
        {
            if (total_bound_of_set >= 0)
                return total_bound_of_set;
            var tw = 0.0f;
            if(BoundCutOfsetPlates != null)
                tw += BoundCutOfsetPlates.Sum(x => x.Thickness) ;
            // Half the plate sum is compared with the constant, so with the default of 1000000 the
            // plate part is capped at 2000000.
            if (tw / 2 > BoundCutOfsetConstant)
                tw = BoundCutOfsetConstant * 2;
            total_bound_of_set = tw + BoundCutOfset;
            return total_bound_of_set;
        }

        /// <summary>
        /// Returns only the plate part of the bound offset, with the same cap and without caching.
        /// </summary>
        public float getplateofset()
        {
            var bw = 0.0f;
            if (BoundCutOfsetPlates != null)
                bw = BoundCutOfsetPlates.Sum(x => x.Thickness);
            if (bw / 2 > BoundCutOfsetConstant)
                bw = BoundCutOfsetConstant * 2;
            return bw;
        }

        public FrameEndCutOption EndCutAling
        {
            get
            {
                // partialrayparallel has no counterpart and reads as BoundNodeParalel; every other
                // value maps by its numeric value, and the setter stores the cast back.
                if (ElementPlaneCutOption == PlaneCutOptionMulti.partialrayparallel)
                    return FrameEndCutOption.BoundNodeParalel;
                return (FrameEndCutOption)ElementPlaneCutOption;
            }
            set { ElementPlaneCutOption = (PlaneCutOptionMulti)value; }
        }
        #endregion
        #region ctor
        internal CutFrame() :
            base()
        {

        }
        public CutFrame(Frame frame, float endcutofset, float boundofset,
            FrameEndCutOption endcutoption, PlaneCutOptionMulti elementplanecutoption, params PartPlate[] endcutofsetplates) :
            base(elementplanecutoption)
        {
            EndCutAling = endcutoption;
            Frame = frame;
            EndCutOfset = endcutofset;
            BoundCutOfset = boundofset;
            EndCutOfsetPlates = endcutofsetplates;

        }
        #endregion


        public override IContainModel GetElement()
        {
            return Frame;
        }
      

        public float FrameModelExtend { get; set; } = 0;
        public override Model GetModel()
        {
            // FrameModelExtend is passed to the frame's GetModel, and a null frame gives a null
            // model.
            return Frame?.GetModel(FrameModelExtend);
        }
        public override CutElement CreateCopy()
        {
            var x = (CutFrame)base.CreateCopy();
            // End plates are copied one by one, so the copy does not share them with the original.
            x.EndCutOfsetPlates = EndCutOfsetPlates.Select(q => (PartPlate)q.CreateCopy()).ToArray();
            return x;
        }
    }
}
