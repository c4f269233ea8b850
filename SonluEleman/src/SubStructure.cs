/*
 * Groups state for part of an FEModel: a name, the RijMat array, the SolveLCase list, the jagged
 * SerbNo and AnalNo index arrays, and the owning model. Condense, ReduceLoads and Solve act on
 * this state. A static CasesToSolve builds a list of load cases from a model and one case.
 */
using Genel;
using ZENTEZO.Numerics.LinearAlgebra;
using static System.Math;

namespace SonluEleman
{
	[global::System.Serializable]
	internal class SubStructure
	{
		public string Name;

		internal double[,] RijMat;

		internal global::System.Collections.Generic.List<LoadCase> SolveLCase;

		internal FEModel MyMod;

		internal int[][] SerbNo;

		internal int[] AnalNo;

		internal SubStructure(FEModel model)
		{
		}

		internal bool Condense()
		{
			return true;
		}

		private void ReduceLoads(double[,] stiffness, global::System.Collections.Generic.List<LoadCase> cases)
		{
		}

		internal void Solve(global::System.Collections.Generic.List<LoadCase> cases)
		{
		}

		internal static global::System.Collections.Generic.List<LoadCase> CasesToSolve(FEModel model, LoadCase lcase)
		{
			return default(global::System.Collections.Generic.List<LoadCase>);
		}
	}
}
