using MathNet.Numerics.LinearAlgebra;
using ZENTEZO.FiniteElements;

using Vector = ZENTEZO.Numerics.LinearAlgebra.Vector;
using ZENTEZO.Numerics.LinearAlgebra;
using CoreApi.AutoSaving;


using MathNet.Numerics.LinearAlgebra.Double;

using System.Reflection.Emit;
using ZENTEZO.FiniteElements.Groups;

using ZENTEZO.FiniteElements.Loads.LoadCases;



namespace ZENTEZO.FiniteElements.Loads.ShellLoads
{
    /// <summary>
    /// Surface load that takes its value (kN/m², for code loads and self weight alike) and
    /// direction at construction.
    /// </summary>
    public partial class SurfaceLoad : ShellLoad
    {
       
        #region Constructor
       
        public SurfaceLoad(LoadCaseStatic pattern,float load, LoadAddType addtype, YayılıLoadDirection dir) : base(pattern, addtype)
        {
            Load = load;

            Direction = dir;
        }
        #endregion


        #region Load

        public float Load;
        #endregion

        #region Direction
        YayılıLoadDirection direction;
        #endregion
        public bool OnlyFrameConnectetNode = false;

        /// <summary>
        /// A surface load of the same case, kind and direction, its value times the scale.
        /// </summary>
        public override Load CreateCopy(double scale)
        {
            return new SurfaceLoad(LoadPattern, (float)(Load * scale), LoadAddType, Direction) { OnlyFrameConnectetNode = OnlyFrameConnectetNode };
        }
    }
}
