/*
 * Sets up a ShearWall2PH the same way: the wall goes into a DonatilarDataProvider feeding a
 * DonatilarSWGroup for the base container, and IsYeterli returns true.
 */
using ZENTEZO.Structures.DesingCodes.ResultBases;
using ZENTEZO.Structures.StructureElements.ShearWalls;
using ZENTEZO.Structures.DesingCodes;

namespace Designer.Concrete
{
    public class ShearWallDesigner : DesignResultContainer
    {
        public ShearWallDesigner(ShearWall2PH wall) :
            base(new DonatilarSWGroup(new DonatilarDataProvider(wall)))
        {
        }

        public override bool IsYeterli => true;
    }
}
