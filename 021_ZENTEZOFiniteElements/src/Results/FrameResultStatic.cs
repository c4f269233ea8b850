using System.Runtime.CompilerServices;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Numerics.LinearAlgebra;

namespace ZENTEZO.FiniteElements.Results
{
	/// <summary>
	/// Result of one frame element under one analysed (static) load case.
	/// </summary>
	public class FrameResultStatic : FrameResult
	{
		public LoadCase LoadCase { get; }

		public FrameResultStatic(FiniteElement element, LoadCase loadcase)
			: base(null, element as FrameFE)
		{
			this.LoadCase = loadcase;
		}

		/// <summary>
		/// Copies the end results of this element into the result of its group.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CopyNodeResults(FrameResult target)
		{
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

		public override Vector CalculateForceAtDistance(double LenghtFromStart)
		{
			return CalculateForceAtRelativeDistance(LenghtFromStart / Frame.Length);
		}

		public override Vector[] CalculateForcesMultiPoint(double relativeadım, out double[] relativedistances)
		{
			// A step of 0.25 gives 5 points: 0, 0.25, 0.5, 0.75 and 1.
			int count = relativeadım <= 0 ? 1 : (int)System.Math.Floor(1 / relativeadım) + 1;
			relativedistances = new double[count];
			for (int i = 0; i < count; i++)
				relativedistances[i] = count == 1 ? 0 : (double)i / (count - 1);
			return CalculateForcesMultiPoint(relativedistances);
		}

		public override Vector[] CalculateForcesMultiPoint(double[] relativedistances)
		{
			var results = new Vector[relativedistances.Length];
			for (int i = 0; i < results.Length; i++)
				results[i] = CalculateForceAtRelativeDistance(relativedistances[i]);
			return results;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Vector CalculteDisplacementAtRelativeDistance(double relativedistance, DisplacementType type)
		{
			return null;
		}

		public override Vector CalculteDisplacementAtDistance(double LenghtFromStart, DisplacementType type)
		{
			return CalculteDisplacementAtRelativeDistance(LenghtFromStart / Frame.Length, type);
		}

		public override Vector[] CalculateDisplacementsAtMultiPoint(int bölümsayısı, out double[] relativedistances, DisplacementType type)
		{
			relativedistances = new double[bölümsayısı];
			var results = new Vector[bölümsayısı];
			for (int i = 0; i < bölümsayısı; i++)
			{
				relativedistances[i] = bölümsayısı == 1 ? 0 : (double)i / (bölümsayısı - 1);
				results[i] = CalculteDisplacementAtRelativeDistance(relativedistances[i], type);
			}
			return results;
		}
	}
}
