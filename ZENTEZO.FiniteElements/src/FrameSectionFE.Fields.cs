/*
 * Declares the stored values of the AutoSavable FrameSectionFE as plain fields, with no logic in
 * this part.
 */
namespace ZENTEZO.FiniteElements
{
    using CoreApi.AutoSaving;

    /// <summary>
    /// Class shares section properties for both Steel and Timber design
    /// </summary>
    public partial class FrameSectionFE : AutoSavable
    {

        private double area;

        private double shearArea2;

        private double shearArea3;

        private double inertia1;

        private double inertia2;

        private double inertia3;


        /// <summary>
        /// Public field, unlike the private ones here, so any code can read or set it directly.
        /// </summary>
        public string Name;

        private float weightScaler;

        internal bool IsUsedRigidZone2;

        internal bool IsUsedRigidZone3;

        private float top;

        private float bottom;

        private float left;

        private float right;
    }
}
