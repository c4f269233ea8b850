using System.Linq;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.Numerics.LinearAlgebra;

namespace ZENTEZO.FiniteElements.Results
{
	public abstract partial class FrameResult
	{
		/// <summary>
		/// Result of the given frame (or frame group).
		/// </summary>
		protected FrameResult(FrameGroup framegroup, FrameFE frame)
		{
			this.FrameGroup = framegroup;
			this.Frame = frame;
		}

		/// <summary>
		/// Deflected shape of the frame the result belongs to.
		/// </summary>
		public FrameDeflection Owner { get; protected set; }
	}

	/// <summary>
	/// Length of a frame and its displacement curves along it (relative distance 0..1): along local
	/// axes 2 (Y), 3 (Z) and 1 (axial); the Blue and Red curves are the same displacements measured
	/// from the chord between the displaced ends, for the two ends of the envelope.
	/// </summary>
	public class FrameDeflection
	{
		public double Lenght;
		public ResultCurve DisplacementY, DisplacementYBlue, DisplacementYRed;
		public ResultCurve DisplacementZ, DisplacementZBlue, DisplacementZRed;
		public ResultCurve DisplacementAxial, DisplacementAxialBlue, DisplacementAxialRed;
	}

	/// <summary>
	/// Values sampled at relative distances along a frame, read back by linear interpolation.
	/// </summary>
	public class ResultCurve
	{
		public double[] RelativeDistances;
		public double[] Values;

		public ResultCurve(double[] relativedistances, double[] values)
		{
			this.RelativeDistances = relativedistances;
			this.Values = values;
		}

		/// <summary>
		/// Value at the relative distance; outside the sampled range the end value is kept.
		/// </summary>
		public double GetInterpValue(double relativedistance)
		{
			int last = RelativeDistances.Length - 1;
			if (relativedistance <= RelativeDistances[0])
				return Values[0];
			if (relativedistance >= RelativeDistances[last])
				return Values[last];
			int i = 1;
			while (RelativeDistances[i] < relativedistance)
				i++;
			double span = RelativeDistances[i] - RelativeDistances[i - 1];
			if (span == 0)
				return Values[i];
			double t = (relativedistance - RelativeDistances[i - 1]) / span;
			return Values[i - 1] + (Values[i] - Values[i - 1]) * t;
		}
	}

	public abstract partial class FrameResult
	{
		/// <summary>
		/// The smallest and largest forces (Fx .. Mz) given to SetMinAndMax at each place.
		/// </summary>
		public Vector[] MinForces, MaxForces;

		public void SetMinAndMax(Vector[] forces)
		{
			if (MinForces == null) MinForces = forces.Select(f => new Vector(f.Data.ToArray())).ToArray();
			if (MaxForces == null) MaxForces = forces.Select(f => new Vector(f.Data.ToArray())).ToArray();
			for (int i = 0; i < forces.Length; i++)
				for (int c = 0; c < forces[i].Length; c++)
				{
					MinForces[i][c] = System.Math.Min(MinForces[i][c], forces[i][c]);
					MaxForces[i][c] = System.Math.Max(MaxForces[i][c], forces[i][c]);
				}
		}
	}
}
