/*
 * Abstract base for shell loads: its constructors pass the load case and add type on to LoadTek,
 * each subclass must say how it is shared over a shell group, and CreateCopy yields null unless a
 * subclass overrides it.
 */
using CoreApi;
using MathNet.Numerics.LinearAlgebra;
using MathNet.Numerics.LinearAlgebra.Double;
using ZENTEZO.FiniteElements;


using System.Reflection.Emit;
using Vector = ZENTEZO.Numerics.LinearAlgebra.Vector;
using CoreApi.AutoSaving;

using ZENTEZO.FiniteElements.Groups;

using ZENTEZO.FiniteElements.Loads.LoadCases;


namespace ZENTEZO.FiniteElements.Loads.ShellLoads
{
    /// <summary>
    /// Shell loads can be split across the shells of a shell group before element loads are built.
    /// </summary>
    public abstract class ShellLoad : LoadTek
    {
        /// <summary>
        /// Each subclass decides what happens to the group; several here leave it unchanged.
        /// </summary>
        internal abstract void SplitLoadToShells(SheelGroupBase shellgurup);
        #region Constructor
        internal ShellLoad() : base()
        {
           
        }
        #endregion

        #region Constructor
        public ShellLoad(LoadCaseStatic pattern, LoadAddType addtype) : base(pattern, addtype)
        {            
        }
        #endregion


        /// <summary>
        /// SurfaceLoad overrides this to return a copy with its value times the scale.
        /// </summary>
        public override Load CreateCopy(double scale)
        {
            return null;
        }

      
       
    }
}
