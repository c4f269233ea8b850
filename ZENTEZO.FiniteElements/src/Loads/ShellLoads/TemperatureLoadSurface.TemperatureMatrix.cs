/*
 * Builds the global load vector of a uniform temperature change on a shell. CalculateLoadGlobal
 * starts from a 12-entry zero vector. For a four-node shell it multiplies the matrix from
 * CalculateTemperatureMatrix by a vector of ones, keeping the zero vector when that matrix is
 * null. It then applies the element's transposed global-to-local transform.
 * GetTemperatureParameters returns that same transform, with its numeric outputs set to -999.
 */
using MathNet.Numerics.LinearAlgebra;
using MathNet.Numerics.LinearAlgebra.Double;
using ZENTEZO.FiniteElements;
using Vector = ZENTEZO.Numerics.LinearAlgebra.Vector;
using ZENTEZO.Numerics.LinearAlgebra;
using CoreApi.AutoSaving;

using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Loads.LoadCases;

using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Solvers;
using Matrix = ZENTEZO.Numerics.LinearAlgebra.Matrix;

namespace ZENTEZO.FiniteElements.Loads.ShellLoads
{
    public partial class TemperatureLoadSurface : ShellLoad
    {

        #region Constructor
        #endregion
        #region Constructor
        #endregion
        
        #region Delta T        
        public float DeltaTemperature;
        #endregion

        #region Metotlar
        void GetTemperatureParameters(ShellFE shell, out double Taverxd, out double Txd, out double Tyd, out double Tzd, out double dTxd,
                       out double dTyd, out double dTy1d, out double dTz1d, out Matrix trmtyr)
        {
            // Every out parameter must be assigned before the method returns, so each one starts
            // at -999.
            Taverxd = -999;
            Txd = -999;
            Tyd = -999;
            Tzd = -999;
            dTxd = -999;
            dTyd = -999;
            dTy1d = -999;
            dTz1d = -999;

            var bsik = shell.Axis.T_Global_to_Local(shell.NodeCount);


            trmtyr = bsik;



        }
        #endregion
        Matrix CalculateTemperatureMatrix(ShellFE lcS_shl, double tAvr, double tSup, double tInf, double deltaTxd, double deltaTyd, double deltaTy1, double deltaTz1, double deltaTy, double deltaTz, double alpha)
        {
            return null;
        }


        internal override Vector CalculateLoadGlobal(object parantobject, LoadCaseBase stateparent)
        {
            if (IsHarmonicCreated) return null;
            var element = (ShellFE)parantobject;
            var transformation = Matrix.Transpose(element.Axis.T_Global_to_Local(element.NodeCount));

            var yuu = Vector.Zeros(12);

            if (element is Shell4FE)
            {
                var shell4 = (Shell4FE)element;



                // Half the change is passed as the average and the whole as the upper value, with
                // the lower value and all the rest zero: a change of 20 gives 10, 20 and 0.
                var temperatureMatrix = CalculateTemperatureMatrix(shell4, DeltaTemperature * 0.5, DeltaTemperature, 0, 0, 0, 0, 0, 0, 0, 0);

                yuu = temperatureMatrix?.Multiply(Vector.Ones(12)) ?? yuu;
            }
            // Shells other than Shell4FE reach this line with the zero vector, so only the
            // transform is applied to zeros.
            yuu = transformation * yuu;
            return yuu;

        }
    }
}
