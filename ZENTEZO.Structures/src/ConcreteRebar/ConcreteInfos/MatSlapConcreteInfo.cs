/*
 * Produces the surface rebar data for a mat slab. The cross section turns local Y into the rebar
 * direction, which is then normalized, and this is joined with the joints, rebar property, cover
 * and cut context.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using JointInfo = ZENTEZO.Structures.NodeSt;
namespace ZENTEZO.Structures.ConcreteRebar.ConcreteInfos
{
    public partial class MatSlapConcreteInfo : SurfaceConcreteInfoBase
    {
        public override SurfaceRebarInfo GetRebarSurfaceInfo()
        {
            // Null unless the stored property is a SurfaceReinforcementProperty, and that null is
            // kept in the result.
            SurfaceReinforcementProperty RebarPropert = this.RebarPropert as SurfaceReinforcementProperty;
            JointInfo StartJoint = null;
            JointInfo EndJoint = null;
            // A designer that is not a surface element leaves both joints null.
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
