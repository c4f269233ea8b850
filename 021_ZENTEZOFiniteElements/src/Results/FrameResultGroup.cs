using System.Runtime.CompilerServices;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Numerics.LinearAlgebra;

namespace ZENTEZO.FiniteElements.Results
{
	/// <summary>
	/// Frame result for a whole FrameGroup under one load case.
	/// </summary>
	public class FrameResultGroup : FrameResult
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public FrameResultGroup(FrameGroup framegroup, LoadCase loadcase)
		{
			// Uses a bending scale of 5 and calculates forces through the default argument.
			CalculateResult(5);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public FrameResultGroup(FrameGroup framegroup, LoadCase loadcase, bool calculateforces)
		{
			// Same scale of 5, but the caller decides whether forces are calculated.
			CalculateResult(5, calculateforces);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public FrameResultGroup(FrameGroup framegroup, LoadCase loadcase, float bendingscale)
		{
			// Uses the caller's bending scale. Forces are always calculated.
			CalculateResult(bendingscale);
		}

		/// <summary>
		/// Unless the caller passes false, calculateforces is true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CalculateResult(float bendingscale, bool calculateforces = true)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Vector CalculateForceAtDistance(double LenghtFromStart)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Vector CalculateForceAtRelativeDistance(double relativedistance)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void CalculateForceAtRelativeDistance(double relativedistance, Vector res)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Vector CalculteDisplacementAtRelativeDistance(double relativedistance, DisplacementType type)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Vector CalculteDisplacementAtDistance(double LenghtFromStart, DisplacementType type)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Vector[] CalculateForcesMultiPoint(double relativeadım, out double[] relativedistances)
		{
			relativedistances = null;
			return null;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Vector[] CalculateForcesMultiPoint(double[] relativedistances)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Vector[] CalculateDisplacementsAtMultiPoint(int bölümsayısı, out double[] relativedistances, DisplacementType type)
		{
			relativedistances = null;
			return null;
		}
	}
}
