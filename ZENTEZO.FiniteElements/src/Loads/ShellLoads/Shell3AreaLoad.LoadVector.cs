/*
 * Turns a three-value area load on a triangular shell into one global load vector.
 * CalculateLoadGlobal divides each value by three. CalculateLoadVector sums the three and passes
 * the sum, with the shell's local axis, triad and load orientation matrix, to
 * ShellAreaLoadConstant.CalculateDirectionalLoad. The result is negated for subtracting loads.
 */
using System.Reflection.Emit;



using ZENTEZO.FiniteElements;
using ZENTEZO.Numerics.LinearAlgebra;
using Vector = ZENTEZO.Numerics.LinearAlgebra.Vector;
using CoreApi.AutoSaving;

using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads;

namespace ZENTEZO.FiniteElements.Loads.ShellLoads
{
    public partial class Shell3AreaLoad : ShellLoad
    {

        #region Constructor
        #endregion
        #region Constructor
        #endregion
      
        

        #region Load1

        public float Load1;
        #endregion

        #region Load2
        
        public float Load2;
        #endregion

        #region Load3

        public float Load3;
        #endregion
    
        #region Direction
        YayılıLoadDirection direction;

        #endregion
        public bool OnlyFrameConnectetNode=false;
        /// <summary>
        /// The three corner values are summed into a single load value.
        /// </summary>
        internal static Vector CalculateLoadVector(YayılıLoadDirection direction, float load1, float load2, float load3, ShellFE shell, bool onlyFrameNode)
        {

            var vect = ShellAreaLoadConstant.CalculateDirectionalLoad(direction, load1 + load2 + load3, shell.GetLocalAxis(), shell.matTriad,
                        (shell as iLoadableFE).LoadOrientationMatrix, onlyFrameNode);
            return vect;
           
        }


        internal override Vector CalculateLoadGlobal(object parantobject, LoadCaseBase stateparent)
        {
            // While IsHarmonicCreated is set, no vector is built and null is returned.
            if (IsHarmonicCreated) return null;
            // The cast throws if the parent is not a ShellFE.
            var shellfe = (ShellFE)parantobject;
            
            // Each corner value is divided by three, for example 9, 6, 3 become 3, 2, 1, and their
            // sum 6 is the average load.
            var load = CalculateLoadVector(Direction, Load1/3, Load2/3, Load3/3, shellfe, OnlyFrameConnectetNode);

            // A Subtract load flips the sign, so a summed value of 6 becomes -6 times the oriented
            // direction; any other add type keeps it.
            var factor = LoadAddType == LoadAddType.Subtract ? -1 : 1;

           
            return load * factor;
        }
    }
}
