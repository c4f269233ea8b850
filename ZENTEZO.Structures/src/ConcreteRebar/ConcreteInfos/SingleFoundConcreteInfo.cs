/*
 * Supplies the rebar layout for a single footing. Update refreshes the base state, clears
 * RebarInfos, then adds a frame rebar entry for a nonzero top cover value and another, freshly
 * created one for a nonzero bottom value, so the list holds zero, one or two entries.
 * GetRebarSurfaceInfo builds one SurfaceRebarInfo from the footing's cross section, joints, cover
 * and cut context.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using JointInfo = ZENTEZO.Structures.NodeSt;
using SingleFound = ZENTEZO.Structures.StructureElements.Foundation.FoundationSingle;

namespace ZENTEZO.Structures.ConcreteRebar.ConcreteInfos
{
    public class SingleFoundConcreteInfo : ConcreteInfoBase
    {
        public override void Update()
        {
            base.Update();

            RebarInfos.Clear();

            RebarFrameInfo frameinfo = createframeinfo();

            if (CoverInfo.Top != 0)
            {
                RebarInfos.Add(frameinfo);
            }

            if (CoverInfo.Bottom != 0)
            {
                // A second call makes a distinct object, so the top and bottom entries are
                // different instances even though both copy the same Cover values.
                RebarInfos.Add(createframeinfo());
            }

        }
        private RebarFrameInfo createframeinfo()
        {
            RebarFrameInfo frameInfo = new RebarFrameInfo();

            // Cover is read through ICoverElement. If the element type has no Cover, an
            // InvalidCastException is thrown.
            ICoverElement _element = (ICoverElement)this.ElementStructure;
            if (_element.Cover == null)
                _element.Cover = new Cover();
            frameInfo.OwnerConcreteCore = this.ConcreteReinforcementCore;
            // Both advances come from the element's Cover; in this class, CoverInfo only decides
            // how many entries are added.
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

            // Any other element type gives null here, and the Direction line then throws.
            var elementStructure = ElementStructure as SingleFound;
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
