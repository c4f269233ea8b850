using System.Linq;
using System.Runtime.CompilerServices;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Numerics.LinearAlgebra;

namespace ZENTEZO.FiniteElements.Results
{
	/// <summary>
	/// Frame result for a whole FrameGroup under one load case: a member split into elements
	/// at the nodes on it, read along its whole length.
	/// </summary>
	public class FrameResultGroup : FrameResult
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public FrameResultGroup(FrameGroup framegroup, LoadCase loadcase)
		{
			// Uses a bending scale of 5 and calculates forces through the default argument.
			FrameGroup = framegroup;
			LoadCase = loadcase;
			CalculateResult(5);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public FrameResultGroup(FrameGroup framegroup, LoadCase loadcase, bool calculateforces)
		{
			// Same scale of 5, but the caller decides whether forces are calculated.
			FrameGroup = framegroup;
			LoadCase = loadcase;
			CalculateResult(5, calculateforces);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public FrameResultGroup(FrameGroup framegroup, LoadCase loadcase, float bendingscale)
		{
			// Uses the caller's bending scale. Forces are always calculated.
			FrameGroup = framegroup;
			LoadCase = loadcase;
			CalculateResult(bendingscale);
		}

		public LoadCase LoadCase { get; }

		/// <summary>
		/// The results of the group's elements, and where each starts along the group (the last
		/// value the group's length).
		/// </summary>
		FrameResult[] pieces;
		double[] starts;

		/// <summary>
		/// Unless the caller passes false, calculateforces is true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CalculateResult(float bendingscale, bool calculateforces = true)
		{
			this.bendingscale = bendingscale;
			var frames = FrameGroup.Frames;
			pieces = frames.Select(f => f.GetResult(LoadCase, bendingscale, calculateforces)).ToArray();
			starts = new double[frames.Length + 1];
			for (int i = 0; i < frames.Length; i++)
				starts[i + 1] = starts[i] + frames[i].Length;
			StartEndForce = pieces[0].StartEndForce;
			EndEndForce = pieces[pieces.Length - 1].EndEndForce;
			StartEndDisp = pieces[0].StartEndDisp;
			EndEndDisp = pieces[pieces.Length - 1].EndEndDisp;
		}

		/// <summary>
		/// The element the distance along the group falls in, and the relative distance in it.
		/// </summary>
		FrameResult Piece(double distance, out double relative)
		{
			int i = System.Math.Max(0, System.Math.Min(pieces.Length - 1, System.Array.FindLastIndex(starts, x => x <= distance)));
			relative = (distance - starts[i]) / (starts[i + 1] - starts[i]);
			return pieces[i];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Vector CalculateForceAtDistance(double LenghtFromStart)
		{
			return Piece(LenghtFromStart, out double relative).CalculateForceAtRelativeDistance(relative);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Vector CalculateForceAtRelativeDistance(double relativedistance)
		{
			return CalculateForceAtDistance(relativedistance * starts[starts.Length - 1]);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void CalculateForceAtRelativeDistance(double relativedistance, Vector res)
		{
			CalculateForceAtRelativeDistance(relativedistance).CopyTo(res, 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Vector CalculteDisplacementAtRelativeDistance(double relativedistance, DisplacementType type)
		{
			return CalculteDisplacementAtDistance(relativedistance * starts[starts.Length - 1], type);
		}

		/// <summary>
		/// The local displacements at the distance; relative to the group's ends, the chord between
		/// its displaced ends is taken off.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Vector CalculteDisplacementAtDistance(double LenghtFromStart, DisplacementType type)
		{
			var disp = Piece(LenghtFromStart, out double relative).CalculteDisplacementAtRelativeDistance(relative, DisplacementType.Absolute);
			if (type == DisplacementType.RelativeToFrameEnds)
			{
				var start = pieces[0].CalculteDisplacementAtRelativeDistance(0, DisplacementType.Absolute);
				var end = pieces[pieces.Length - 1].CalculteDisplacementAtRelativeDistance(1, DisplacementType.Absolute);
				double r = LenghtFromStart / starts[starts.Length - 1];
				for (int i = 0; i < 3; i++) disp[i] -= start[i] + (end[i] - start[i]) * r;
			}
			return disp;
		}

		/// <summary>
		/// The forces at 0, step, 2 step ... 1 of the group's length.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Vector[] CalculateForcesMultiPoint(double relativeadım, out double[] relativedistances)
		{
			int count = relativeadım <= 0 ? 1 : (int)System.Math.Floor(1 / relativeadım) + 1;
			relativedistances = Enumerable.Range(0, count).Select(i => count == 1 ? 0 : (double)i / (count - 1)).ToArray();
			return CalculateForcesMultiPoint(relativedistances);
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Vector[] CalculateForcesMultiPoint(double[] relativedistances)
		{
			return relativedistances.Select(CalculateForceAtRelativeDistance).ToArray();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Vector[] CalculateDisplacementsAtMultiPoint(int bölümsayısı, out double[] relativedistances, DisplacementType type)
		{
			relativedistances = Enumerable.Range(0, bölümsayısı).Select(i => bölümsayısı == 1 ? 0 : (double)i / (bölümsayısı - 1)).ToArray();
			return relativedistances.Select(r => CalculteDisplacementAtRelativeDistance(r, type)).ToArray();
		}
	}
}
