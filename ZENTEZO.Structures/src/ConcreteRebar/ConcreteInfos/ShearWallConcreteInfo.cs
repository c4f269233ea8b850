/*
 * Defers entirely to the base update and adds no rebar entries of its own.
 */
using ZENTEZO.Structures.StructureElements.SurfaceElements;
namespace ZENTEZO.Structures.ConcreteRebar.ConcreteInfos
{
    public class ShearWallConcreteInfo : SurfaceConcreteInfoBase
    {
        public override void Update()
        {
            base.Update();
        }

    }
}
