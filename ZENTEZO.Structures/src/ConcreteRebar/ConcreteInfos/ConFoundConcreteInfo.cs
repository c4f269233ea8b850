/*
 * Builds the rebar description for a continuous foundation. Update runs the base update, then
 * rebuilds RebarInfos from scratch with up to two frame rebar entries, chosen by the top and
 * bottom cover values, each made by createframeinfo from the element's own Cover.
 * GetRebarSurfaceInfo separately packs the element's cross-section direction, joints, cover and
 * cut settings into one SurfaceRebarInfo.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using JointInfo = ZENTEZO.Structures.NodeSt;
using ConFound = ZENTEZO.Structures.StructureElements.Foundation.FoundationContinuous;

namespace ZENTEZO.Structures.ConcreteRebar.ConcreteInfos
{
    public partial class ConFoundConcreteInfo : ConcreteInfoBase
    {
        public override void Update()
        {
            base.Update();

            // Cleared first so repeated updates do not pile up entries. With Top 5 and Bottom 0
            // the list ends with one entry; with both zero it ends empty.
            RebarInfos.Clear();

            RebarFrameInfo frameinfo = createframeinfo();

            if (CoverInfo.Top != 0)
            {
                RebarInfos.Add(frameinfo);
            }

            if (CoverInfo.Bottom != 0)
            {
                RebarInfos.Add(createframeinfo());
            }

        }

        private RebarFrameInfo createframeinfo()
        {
            RebarFrameInfo frameInfo = new RebarFrameInfo();

            // Resolved at runtime, so an element without a settable Cover member throws a binder
            // exception here. A null Cover is replaced on the element itself, not just locally.
            dynamic _element = this.ElementStructure;
            if (_element.Cover == null)
                _element.Cover = new Cover();
            frameInfo.OwnerConcreteCore = this.ConcreteReinforcementCore;
            frameInfo.TopAdvance = _element.Cover.Top;
            frameInfo.BottomAdvance = _element.Cover.Bottom;
            frameInfo.Direction = Vector3d.UnitY;

            return frameInfo;
        }

        public override SurfaceRebarInfo GetRebarSurfaceInfo()
        {
            SurfaceReinforcementProperty RebarPropert = this.RebarPropert as SurfaceReinforcementProperty;
            JointInfo StartJoint = null;
            JointInfo EndJoint = null;
            if (this.ElementDesigner is ISurfaceElement surface)
            {
                StartJoint = surface.StartJoint;
                EndJoint = surface.EndJoint;
            }
            var elementStructure = ElementStructure as ConFound;
            return new SurfaceRebarInfo()
            {

                OwnerConcreteCore = this.ConcreteReinforcementCore,
                Direction = elementStructure.CrossSection.TranslateVector(Vector3d.UnitY).Normalized,
                CoverPropert = (this as IConcreteInfoElementBase).CoverPropert,
                StartJoint = StartJoint,
                EndJoint = EndJoint,
                BaseElementDesigner = this.ElementDesigner as ISurfaceElement,
                SurfaceRebarProperty = RebarPropert,
                CutContext = (this as IConcreteInfoElementBase).CutContext,
            };
        }

    }
}
