/*
 * Bounds a cut by one or more elements that carry a model, with an offset built from BoundOfset
 * and the thickness of BoundOfsetPlates. Both public constructors reject the plane cut option and
 * read the bound model once, and GetModel then returns it. The total offset is cached after first
 * use. GetDependedElement gathers the connections of the bounding frames and beams, plus the bolt
 * connectors of end-plate bound plates.
 */
using CoreApi.AutoSaving;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Connections.ConnectionCuts.CutElements
{
    public partial class CutMain : CutElement
    {
        #region properties
        [ExcludeFromAutoSaveV]
        public IContainModel[] MainElement { get; set; }
        /// <summary>
        /// Half the plate thickness is capped at this constant, so plates count for at most 400.
        /// </summary>
        private readonly float BoundOfsetConstant = 200;
        public PartPlate[] BoundOfsetPlates { get; set; } = new PartPlate[] { };
        private Model model;
        /// <summary>
        /// -1 marks totaloffset as not yet computed.
        /// </summary>
        private float totaloffset = -1;
        public float BoundOfset { get; set; } = 0;
        #endregion


        public override Model GetModel()
        {
            // Returns null only for an empty array; a null array still returns the stored model.
            return MainElement?.Length == 0 ? null : model;
        }

        public override float GetTotalBoundOfset()
        {
            if (totaloffset < 0)
            {
                var v = BoundOfset;
                var w = BoundOfsetPlates.Sum(x => x.Thickness);
                // For example, plates 250 and 200 sum to 450; half of that, 225, exceeds 200, so
                // 400 is used, plus BoundOfset.
                if (w / 2 > BoundOfsetConstant)
                    w = BoundOfsetConstant * 2;
                totaloffset = v + w;
            }
            return totaloffset;
        }

        public  float getplateofset()
        {
           
            var w = BoundOfsetPlates.Sum(x => x.Thickness);
            if (w / 2 > BoundOfsetConstant)
                w = BoundOfsetConstant * 2;
            return  w;
        }

        #region ctor
        internal CutMain() :
            base()
        {

        }
        public CutMain(IContainModel mainelement, float boundofset, PlaneCutOptionMulti elementplanecutoption, params PartPlate[] boundofsetplates) :
            base(elementplanecutoption)
        {
            // Rejecting plane also rules out the default option inherited from the base class.
            if (elementplanecutoption == PlaneCutOptionMulti.plane)
                throw new Exception("element CutOption can not be regular");
            BoundOfsetPlates = boundofsetplates;
            BoundOfset = boundofset;
            MainElement = new IContainModel[] { mainelement };
            // The model is fetched once here, and GetModel returns this stored reference.
            model = mainelement.GetModel();
        }
        public CutMain(IContainModel[] mainelement, float boundofset, PlaneCutOptionMulti elementplanecutoption, params PartPlate[] boundofsetplates) :
            base(elementplanecutoption)
        {
            if (elementplanecutoption == PlaneCutOptionMulti.plane)
                throw new Exception("element CutOption can not be regular");
            BoundOfsetPlates = boundofsetplates;
            BoundOfset = boundofset;
            MainElement = mainelement;
            // The first element's model stands for the bound.
            model = MainElement.Select(x => x.GetModel()).FirstOrDefault(x => x != null);
        }



        public override IContainModel GetElement()
        {
            return MainElement?.Length == 0 ? null : MainElement[0];
        }
        #endregion
        public override CutElement CreateCopy()
        {
            var x = (CutMain)base.CreateCopy();
            // Elements that support copying are copied; the rest stay shared with the original.
            x.MainElement = MainElement.Select(q => (q is ICopyeable qw) ? qw.CreateCopy() : q).ToArray();
            x.BoundOfsetPlates = BoundOfsetPlates.Select(q => (PartPlate)q.CreateCopy()).ToArray();
            return x;
        }

        public ConnectionElement[] GetDependedElement()
        {
            var v = new List<ConnectionElement>();
            foreach (object ele in MainElement)
            {

                if (ele is Frame frame)
                {
                    if (frame.Connections != null)
                        v.AddRange(frame.Connections);
                }
                else if (ele is Beam Beam)
                {
                    if (Beam.Connections != null)
                        v.AddRange(Beam.Connections);
                }
            }
            // Only PartPlateFrameEndRectangle plates contribute, and bolts without a
            // ConnectionBoltParr are dropped.
            var bolts = BoundOfsetPlates.Where(x => x is PartPlateFrameEndRectangle)
                .Select(x => (PartPlateFrameEndRectangle)x)
                .SelectMany(x => x.Bolts)
                .Select(x => x.ConnectionBoltParr).Where(x => x != null).ToArray();
            v.AddRange(bolts);
            return v.ToArray();
        }
    }
}
