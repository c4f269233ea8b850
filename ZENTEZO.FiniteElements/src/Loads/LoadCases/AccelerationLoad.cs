/*
 * Acceleration load case in the "AccelerationLoads" group. It is built from a direction, a
 * structure, a modal result, a multiplier array and a default scale, and it has load-vector
 * overloads both for nodes with a mass source and for elements.
 */
using FeMesher;
using ZENTEZO.FiniteElements.Loads.LoadCases.Modals;

namespace ZENTEZO.FiniteElements.Loads.LoadCases
{
    public class AccelerationLoad : LoadCase
    {
        public AccelerationLoad()
        {
        }

        public AccelerationLoad(AccelerationDir dir, FeStructure feayapı, ModalCaseResult modrs, double[] çarpan, double defaultscale)
        {
        }

        double[] getfullscale()
        {
            return null;
        }

        public void scaledisplacement(double scale)
        {
        }

        public void CalculateLoadVector(FeStructure yapı, MassSource masssource,
            NodeFE[] nodes, int? blockid, double[] loads)
        {
        }

        /// <summary>
        /// A call with five arguments binds to the overload above, because C# prefers the candidate
        /// that needs no default for ofset.
        /// </summary>
        public void CalculateLoadVector(FeStructure yapı, MassSource masssource,
            NodeFE[] nodes, int? blockid, double[] loads, int ofset = 0)
        {
        }

        public override void CalculateLoadVector(FeStructure yapı, FiniteElement[] elements, double[] loads)
        {
        }

        public override string Groupname => "AccelerationLoads";
    }

}
