/*
 * A value type whose only member, AddNodeInfo, takes no arguments and does no work.
 */
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.FiniteElements.States;
using ZENTEZO.Structures.FeStructures.BuildingBlocks;


namespace ZENTEZO.Structures.DesingCodes.EarthQuakeHelpers
{
    public struct HorizontalDeflection
    {

        public void AddNodeInfo()
        {
        }



    }






}
