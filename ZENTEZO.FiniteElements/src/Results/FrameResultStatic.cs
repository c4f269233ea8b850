/*
 * Builds the result of one frame under a static load case. The constructor splits the frame's
 * local end forces into start and end vectors and reads both end nodes' displacements. All force
 * queries go through CalculateForceAtRelativeDistance, which turns the relative distance into a
 * length and asks the frame for its internal forces. The absolute-distance and multi-point methods
 * divide or sample, then call it. Displacement queries take the same route through
 * CalculteDisplacementAtRelativeDistance.
 */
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
			// End forces are read as twelve values: 0..5 belong to the start node and 6..11 to the
			// end node, and the two copies below split them that way.
			var forces = new Vector(Frame.GetEndForcesLocal(loadcase));
			StartEndForce = new Vector(6);
			EndEndForce = new Vector(6);
			System.Array.Copy(forces.Data, 0, StartEndForce.Data, 0, 6);
			System.Array.Copy(forces.Data, 6, EndEndForce.Data, 0, 6);
			StartEndDisp = Frame.Node1.GetDisplacement(loadcase);
			EndEndDisp = Frame.Node2.GetDisplacement(loadcase);
		}

		/// <summary>
		/// Copies the end results of this element into the result of its group.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CopyNodeResults(FrameResult target)
		{
			// An end is copied only when the target's frame shares that node; otherwise the target
			// keeps its own value.
			target.StartEndDisp = target.Frame.Node1 == Frame.Node1 ? StartEndDisp : target.StartEndDisp;
			target.EndEndDisp = target.Frame.Node2 == Frame.Node2 ? EndEndDisp : target.EndEndDisp;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Vector CalculateForceAtRelativeDistance(double relativedistance)
		{
			return Frame.GetInternalForces(LoadCase, relativedistance * Frame.Length);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void CalculateForceAtRelativeDistance(double relativedistance, Vector res)
		{
			// Writes from index 0, so res needs at least as many entries as the force vector.
			CalculateForceAtRelativeDistance(relativedistance).CopyTo(res, 0);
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
			// A step above 1 or not above 0 gives count 1, so only the start is sampled. Otherwise
			// points are spaced evenly: a step of 0.3 gives 4 points at 0, 1/3, 2/3 and 1, not
			// multiples of 0.3.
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
			// Local displacements along the frame; relative to the frame ends, the chord between the
			// displaced ends is taken off.
			var disp = Frame.GetLocalDisplacementAt(LoadCase, relativedistance * Frame.Length);
			if (type == DisplacementType.RelativeToFrameEnds)
			{
			    var start = Frame.GetLocalDisplacementAt(LoadCase, 0);
			    var end = Frame.GetLocalDisplacementAt(LoadCase, Frame.Length);
			    // Only the first three components are corrected. At relative distance 0.5, with
			    // start 2 and end 6, the chord value 4 is subtracted.
			    for (int i = 0; i < 3; i++) disp[i] -= start[i] + (end[i] - start[i]) * relativedistance;
			}
			return disp;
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
				// bölümsayısı counts points, not segments: 5 gives 0, 0.25, 0.5, 0.75 and 1, 1
				// gives the start only, and 0 gives empty arrays.
				relativedistances[i] = bölümsayısı == 1 ? 0 : (double)i / (bölümsayısı - 1);
				results[i] = CalculteDisplacementAtRelativeDistance(relativedistances[i], type);
			}
			return results;
		}
	}
}
