using ZENTEZO.Graphics;

namespace ZENTEZO.FiniteElements.Loads.LoadCases
{
    public partial class LoadCaseStatic
    {
        /// <summary>
        /// Direction the self weight of the case acts in; global -Z unless set.
        /// </summary>
        public Vector3d GravityDirection { get; set; } = new Vector3d(0, 0, -1);
    }
}
