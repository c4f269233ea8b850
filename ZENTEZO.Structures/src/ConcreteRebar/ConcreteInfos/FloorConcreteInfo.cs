/*
 * Gives a floor's surface rebar data as one SurfaceRebarInfo, built from the element's normalized
 * cross-section Y axis, the designer's start and end joints, and the rebar, cover and cut
 * settings.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using JointInfo = ZENTEZO.Structures.NodeSt;
namespace ZENTEZO.Structures.ConcreteRebar.ConcreteInfos
{
    public partial class FloorConcreteInfo : SurfaceConcreteInfoBase
    {
        public override SurfaceRebarInfo GetRebarSurfaceInfo()
        {
            // A property of any other type becomes null here and is still placed in the result.
            SurfaceReinforcementProperty RebarPropert = this.RebarPropert as SurfaceReinforcementProperty;
            JointInfo StartJoint = null;
            JointInfo EndJoint = null;
            // The joints are read only from a surface-element designer; otherwise they remain
            // null.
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
