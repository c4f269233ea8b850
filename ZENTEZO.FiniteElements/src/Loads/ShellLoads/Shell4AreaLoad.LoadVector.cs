/*
 * Computes the global load vector of a four-corner area load on a four-node shell.
 * CalculateLoadGlobal returns null for a load already made harmonic. Otherwise it passes the shell
 * and the four corner values to CalculateLoadVector. That method sends each quarter value through
 * ShellAreaLoadConstant.CalculateDirectionalLoad, using the shell's local axis, triad and load
 * orientation matrix, and adds the four results. The total is then negated for a Subtract add
 * type.
 */
using MathNet.Numerics.LinearAlgebra;
using ZENTEZO.FiniteElements;
using System.Reflection.Emit;
using Vector = ZENTEZO.Numerics.LinearAlgebra.Vector;
using ZENTEZO.Numerics.LinearAlgebra;
using CoreApi.AutoSaving;

using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads;

namespace ZENTEZO.FiniteElements.Loads.ShellLoads
{
    /// <summary>
    /// Area load on a four-node shell with a separate value for each corner.
    /// </summary>
    public partial class Shell4AreaLoad : ShellLoad
    {

        #region Constructor
        #endregion
        #region Constructor
        #endregion
      

        #region Load1       
        /// <summary>
        /// Corner value; each of Load1 to Load4 counts for a quarter of the applied load, so four
        /// equal values q give a load of q.
        /// </summary>
        public float Load1;
        #endregion
        #region Load2        
        public float Load2;
        #endregion
        #region Load3       
        public float Load3;
        #endregion
        #region Load4        
        public float Load4;
        #endregion
        #region Direction
        YayılıLoadDirection direction;
        #endregion

        /// <summary>
        /// Passed unchanged to CalculateDirectionalLoad as its onlyFrameNode argument for all four
        /// corner parts.
        /// </summary>
        public bool OnlyFrameConnectetNode=false;

        #region Metotlar
        internal static Vector CalculateLoadVector(YayılıLoadDirection direction, float load1, float load2, float load3, float load4, Shell4FE shell, bool onlyFrameNode) {

            // Each corner value is divided by four and the four vectors are summed; because they
            // share one direction, the sum equals the average load, for example 4, 8, 8, 4 giving
            // 6.
            var vect = ShellAreaLoadConstant.CalculateDirectionalLoad(direction, load1 / 4, shell.GetLocalAxis(), shell.matTriad,
                    (shell as iLoadableFE).LoadOrientationMatrix, onlyFrameNode);
            var vect1 = ShellAreaLoadConstant.CalculateDirectionalLoad(direction, load2 / 4, shell.GetLocalAxis(), shell.matTriad,
                        (shell as iLoadableFE).LoadOrientationMatrix, onlyFrameNode);
            var vect2 = ShellAreaLoadConstant.CalculateDirectionalLoad(direction, load3 / 4, shell.GetLocalAxis(), shell.matTriad,
                     (shell as iLoadableFE).LoadOrientationMatrix, onlyFrameNode);
            var vect3 = ShellAreaLoadConstant.CalculateDirectionalLoad(direction, load4 / 4, shell.GetLocalAxis(), shell.matTriad,
                     (shell as iLoadableFE).LoadOrientationMatrix, onlyFrameNode);

            // The four partial vectors are added entry by entry into the one result.
            return (vect + vect1 + vect2 + vect3);
           
        }


        internal override Vector CalculateLoadGlobal(object parantobject, LoadCaseBase stateparent)
        {
            // A load already turned into a harmonic load gives null here, not a zero vector.
            if (IsHarmonicCreated) return null;
            // parantobject must be a Shell4FE, or the cast below throws.
            var loadable = (iLoadableFE)parantobject;

            var load = CalculateLoadVector(Direction, Load1, Load2, Load3, Load4, (Shell4FE)loadable, OnlyFrameConnectetNode);
            // Subtract negates every entry, so a total of 6 becomes -6; any other add type keeps
            // the sign.
            var factor = LoadAddType == LoadAddType.Subtract ? -1 : 1;

            return load * factor;
        }
        #endregion
    }
}
