using System;

namespace ZENTEZO.FiniteElements.Loads.LoadCases
{
    public partial class ModalCaseResult
    {
        /// <summary>
        /// Sums of the mode's positive and negative contributions in X, Y and Z (CalculateMassRatio).
        /// </summary>
        public double Smaxplus;
        public double Smaxminus;
        public double Smay_plus;
        public double Smay_minus;
        public double Smaz_plus;
        public double Smaz_minus;

        /// <summary>
        /// φᵀMφ of the mode as CalculateMassRatio sums it.
        /// </summary>
        internal double actualmass;

        internal int _saveditr;
        internal string _resultname;
        internal string _groupname;
        internal string _groupname_english;
        internal string _resultname_english;
        private bool smoothresults;
        private double eigenvalue;

        /// <summary>
        /// Mass of the mode in X, Y and Z: the ratios CalculateMassRatio sets.
        /// </summary>
        public double TotalxMass => MassRatioX;
        public double TotalyMass => MassRatioY;
        public double TotalzMass => MassRatioZ;

        /// <summary>
        /// Undoes the shift the eigen solver worked with (K - shift·M) and sets the mode's
        /// frequency and period from the true eigenvalue.
        /// </summary>
        public void ShiftEigenValue(double shift)
        {
            Eigenvalue += shift;
            AngularFrequency = Math.Sqrt(Math.Abs(Eigenvalue));
            Frequency = AngularFrequency / (2 * Math.PI);
            Period = Frequency == 0 ? 0 : 1 / Frequency;
        }

        /// <summary>
        /// Adds factor times the other mode's shape to this one (absolute values when absolute is
        /// true). A null mode adds nothing.
        /// </summary>
        public void Add(ModalCaseResult other, double factor, bool absolute)
        {
            if (other == null || other.e_vectors == null) return;
            if (e_vectors == null) e_vectors = new double[other.e_vectors.Length];
            for (int i = 0; i < e_vectors.Length; i++)
            {
                var v = absolute ? Math.Abs(other.e_vectors[i]) : other.e_vectors[i];
                e_vectors[i] += factor * v;
            }
        }

        /// <summary>
        /// Place of the mode among its modal case's modes (LoadCaseModal.Loads).
        /// </summary>
        public int CQCID { get; set; }

        /// <summary>
        /// The mode's response: its displacements under the spectrum last worked out on it, six
        /// values a node (NodeFE.GetDofIdex; LoadCaseResponseSpectrum.CalculateLoadVector).
        /// </summary>
        public ModalCaseResult Response => this;
        public double[] Displacement { get; set; }
    }
}
