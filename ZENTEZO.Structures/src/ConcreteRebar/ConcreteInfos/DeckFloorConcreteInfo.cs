/*
 * Describes a deck floor's surface reinforcement. GetRebarSurfaceInfo combines the element's
 * cross-section Y direction, scaled to unit length, with the designer's joints, the surface rebar
 * property and the cover and cut settings into one SurfaceRebarInfo.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using JointInfo = ZENTEZO.Structures.NodeSt;
namespace ZENTEZO.Structures.ConcreteRebar.ConcreteInfos
{
    public partial class DeckFloorConcreteInfo : SurfaceConcreteInfoBase
    {
        public override SurfaceRebarInfo GetRebarSurfaceInfo()
        {
            // Null when the stored property is some other type, and that null is passed on as is.
            SurfaceReinforcementProperty RebarPropert = this.RebarPropert as SurfaceReinforcementProperty;
            JointInfo StartJoint = null;
            JointInfo EndJoint = null;
            // Without a surface designer, both joints and BaseElementDesigner stay null.
            if (this.ElementDesigner is ISurfaceElement surface)
            {
                StartJoint = surface.StartJoint;
                EndJoint = surface.EndJoint;
            }

            return new SurfaceRebarInfo()
            {

                OwnerConcreteCore = this.ConcreteReinforcementCore,
                Direction = ElementStructure.CrossSection.TranslateVector(Vector3d.UnitY).Normalized,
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
