using System.Linq;
using ZENTEZO.MKL;

namespace ZENTEZO.FiniteElements
{
    public partial class FeStructure
    {
        /// <summary>
        /// Assembled mass matrix of the free degrees of freedom.
        /// </summary>
        public SparseMatrix MassMatrix { get; set; }

        /// <summary>
        /// Factor the mass matrix was built with (unit conversion); results multiply it back.
        /// </summary>
        public double MassMatrixScaleFactor { get; set; } = 1;

        /// <summary>
        /// Total mass of the storeys (tables) used for the modal mass ratios.
        /// </summary>
        public double TotalTableMass { get; set; }

        /// <summary>
        /// Modes whose mass in a direction is not above this are left out of the summed mode.
        /// </summary>
        public double MinModalMassRatio { get; set; }

        /// <summary>
        /// Shift the eigen solver used; results add it back.
        /// </summary>
        public double EigenvalueShift { get; set; }

        /// <summary>
        /// Elements that belong to groups and are not in the element list, numbered after it.
        /// </summary>
        private FiniteElement[] GetExtraMultigGroup()
        {
            return grouplist.Where(g => g.GroupElements != null).SelectMany(g => g.GroupElements).Except(elements).ToArray();
        }
    }
}
